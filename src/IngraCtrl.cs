/*
 * Drives one ingredient: cutting hides it, spawns each SpawnObj prefab half a second apart at its
 * parent, then destroys it. Cooking runs a one-second countdown on a 3D label that swaps the mesh
 * and the raw, cooked and burnt flags. isActive is cleared every LateUpdate, so it holds only for
 * frames in which something sets it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IngraCtrl : MonoBehaviour
{
    public GM.ObjectType IngraType;
    [SerializeField] public GameObject[] SpawnObj;
    [Space(20)] public Mesh[] conditions;
    [Space(20)] public TextMesh _3DText;
    [SerializeField] [Space(20)] Transform spawnPoint;
    [Space(20)] public bool isHandable;
    public bool isActive;
    public bool Undestroyable;
    public bool isRaw;
    public bool isCooked;
    public bool isBurnt;

    void Start()
    {
        // Overrides any serialized value, so pieces always spawn at and under the parent.
        spawnPoint = transform.parent;
    }

    public void CutItOff()
    {
        StartCoroutine("_CutItOff");
    }

    IEnumerator _CutItOff()
    {
        GetComponent<MeshRenderer>().enabled = false;
        GetComponent<MeshCollider>().enabled = false;
        for (int i = 0; i < SpawnObj.Length; i++)
        {
            // Offset is up to 0.1 on X and Z, and the integer Random.Range gives each rotation
            // axis 0 to 179 degrees.
            var go = Instantiate(SpawnObj[i], spawnPoint.position + new Vector3(Random.Range(-0.1f, 0.1f), 0, Random.Range(-0.1f, 0.1f)), 
            Quaternion.Euler(Random.Range(0,180), Random.Range(0, 180), Random.Range(0, 180)));
            go.transform.SetParent(spawnPoint);
            yield return new WaitForSeconds(0.5f);
        }
        Destroy(gameObject);
    }

    private void LateUpdate()
    {
        isActive = false;
    }

    public void StartCooking()
    {
        // Started by name so StoptCooking can stop it with the same string.
        StartCoroutine("_StartCooking");
    }

    public void StoptCooking()
    {
        StopCoroutine("_StartCooking");
        if (_3DText)
        {
            _3DText.text = string.Empty;
        }
    }

    IEnumerator _StartCooking()
    {
        // Requires _3DText to be set; only StoptCooking checks it.
        _3DText.color = Color.white;
        if (IngraType == GM.ObjectType.sausage || IngraType == GM.ObjectType.cutlet || IngraType == GM.ObjectType.loaf)
        {
            AudioSource.PlayClipAtPoint(GM.Inst.zarka, transform.position);
        }
        else
        {
            AudioSource.PlayClipAtPoint(GM.Inst.moika, transform.position);
        }
        // Twenty-one one-second ticks from 10 down to -10: cooked at 0 after about 10 s, burnt at
        // -10 after about 20 s, so conditions needs at least two meshes.
        for (int i = 10; i >= -10; i--)
        {
            _3DText.text = i + string.Empty;
            if (i == 0)
            {
                isRaw = false;
                isCooked = true;
                _3DText.color = Color.red;
                GetComponent<MeshFilter>().mesh = conditions[0];
            }
            if (i == -10)
            {
                isBurnt = true;
                isCooked = false;
                GetComponent<MeshFilter>().mesh = conditions[1];
            }
            yield return new WaitForSeconds(1);
        }
        _3DText.text = string.Empty;
    }
}
