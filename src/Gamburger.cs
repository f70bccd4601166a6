/*
 * Stacks ingredients into a burger: each added object is parented under ingraSP, reset, oriented,
 * and left free to drop only vertically, while loaves are counted so that the second loaf marks
 * the burger finished.
 */
using UnityEngine;

public class Gamburger : MonoBehaviour
{
    public Transform ingraSP;
    int loafCount = 0;
    bool isLoaf;
    public bool isFinished;

    public void AddIngra(GameObject ingra)
    {
        ingra.transform.SetParent(ingraSP);
        ingra.transform.localPosition = Vector3.zero;
        ingra.transform.localEulerAngles = Vector3.zero;
        // Only the first ingredient in the stack is flipped upside down around X.
        if (ingraSP.childCount == 1)
        {
            ingra.transform.localEulerAngles += new Vector3(180, 0, 0);
        }
        // Y turns by childCount times 180, so the first child gets 180, the second 360 (same as
        // 0), and facing alternates down the stack.
        ingra.transform.localEulerAngles += new Vector3(0, ingraSP.childCount * 180, 0);
        // Only Y movement and Y rotation stay free, so physics drops the piece straight onto the
        // stack below.
        ingra.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
        ingra.GetComponent<Rigidbody>().isKinematic = false;

        switch (ingra.GetComponent<IngraCtrl>().IngraType)
        {
            case GM.ObjectType.loaf:
                loafCount++;
                if (loafCount == 2)
                {
                    isFinished = true;
                }
                break;
        }
    }
}
