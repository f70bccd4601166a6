// Stand-in for the Flurry analytics plug-in: it prints each event.
using UnityEngine;

public class LANRIDORFlurry : MonoBehaviour
{
    public void pSetEventStr(string eventName) => System.Console.WriteLine(eventName);
}
