/*
 * Shows glowObject only in frames where Glow was called before this Update, because LateUpdate
 * clears the flag.
 */
using UnityEngine;

public class Glower : MonoBehaviour
{
    [SerializeField] GameObject glowObject;

    bool isGlower;

    void Update()
    {
        glowObject.SetActive(isGlower);
    }

    private void LateUpdate()
    {
        isGlower = false;
    }

    public void Glow()
    {
        isGlower = true;
    }
}
