// Small working replacement of the iTween tween package: ValueTo only, eased linearly. It reads
// "from", "to", "time", "onupdate" and "oncomplete" and ignores other keys. Each frame it sends the
// value to the target's onupdate method; when the time is up it calls oncomplete and goes.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeInOutCubic }

    Hashtable args;
    float elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void ValueTo(GameObject target, Hashtable args) => target.AddComponent<iTween>().args = args;

    void Update()
    {
        elapsed += Time.deltaTime;
        float from = (float)args["from"], to = (float)args["to"];
        float t = Math.Min(elapsed / (float)args["time"], 1f);
        if (args["onupdate"] is string onupdate) gameObject.SendMessage(onupdate, from + (to - from) * t);
        if (t < 1f) return;
        Destroy(this);
        if (args["oncomplete"] is string oncomplete) gameObject.SendMessage(oncomplete);
    }
}
