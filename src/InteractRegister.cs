/*
 * Keeps trigger names in a static register and forwards hits to AnalyticsEvents with the trigger
 * count copied from an instance. Each Awake replaces both the register and that count.
 */
using UnityEngine;
using System.Collections.Generic;
public class InteractRegister : MonoBehaviour {

    
    public int numberOfTriggers = 1;
    static int _numTrigs;

    public static Dictionary<string, int> register = new Dictionary<string, int>();
	// Use this for initialization
	void Awake () {
        register = new Dictionary<string, int>();
        _numTrigs = numberOfTriggers;
	}

	
    /// <summary>
    /// Returns false for a name that is already present; its stored value starts at 0 and Hit
    /// doesn't read it.
    /// </summary>
    public static bool Register(string name)
    {
        if (register.ContainsKey(name))
            return false;
        register.Add(name, 0);
        return true;
    }

    public static void Hit(string name)
    {
        AnalyticsEvents.TriggerCompleteness(_numTrigs, name);
    }

}
