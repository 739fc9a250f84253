/*
 * Serializable settings class holding one string array, _Scenes.
 */
using System;

namespace boots
{
    [Serializable]
    public sealed class MainSceneSettings
    {
        public string[] _Scenes;
    }
}
