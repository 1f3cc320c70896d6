/*
 * Holds three public sprite renderer slots, tocL, tocF and tocR, and does no work of its own.
 */
using UnityEngine;


public class BabyInit : MonoBehaviour
{
    public SpriteRenderer tocL;
    public SpriteRenderer tocF;
    public SpriteRenderer tocR;

    // Use this for initialization
    void Start()
    {

    }
}
