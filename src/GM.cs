/*
 * Keeps two audio clips and exposes the last-awakened instance as Inst.
 */
using UnityEngine;

public class GM : MonoBehaviour
{
    public static GM Inst;
    public AudioClip zarka, moika;

    public enum ObjectType { loaf, sausage, cutlet, tomato }

    void Awake()
    {
        Inst = this;
    }
}
