/*
 * Builds game objects by hand for Main and the tests: a menu with an analytics object beside it,
 * and an ingredient under a fresh parent with mesh, collider, rigidbody, label and two condition
 * meshes. Serialize fills private fields by reflection.
 */
using System.Reflection;
using UnityEngine;

// The start: it plays the Unity editor's part.
public static class Kitchen
{
    public static void Main() => Menu(new GameObject { active = false }).Game();

    public static MM Menu(GameObject loadingText)
    {
        new GameObject().AddComponent<LANRIDORFlurry>();
        return Serialize(new GameObject().AddComponent<MM>(), "LoadingTxt", loadingText);
    }

    public static IngraCtrl Ingredient(GM.ObjectType type)
    {
        var ingredient = new GameObject();
        // The fresh parent makes childCount count just this ingredient and whatever joins it.
        ingredient.transform.SetParent(new GameObject().transform);
        ingredient.AddComponent<MeshFilter>();
        ingredient.AddComponent<MeshRenderer>();
        ingredient.AddComponent<MeshCollider>();
        ingredient.AddComponent<Rigidbody>();
        var ctrl = ingredient.AddComponent<IngraCtrl>();
        ctrl.IngraType = type;
        ctrl._3DText = new GameObject().AddComponent<TextMesh>();
        ctrl.conditions = [new Mesh(), new Mesh()];
        return ctrl;
    }

    public static T Serialize<T>(T target, string field, object value)
    {
        // Only non-public instance fields of T are found; an unknown name gives null, and SetValue
        // then throws.
        typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        return target;
    }
}
