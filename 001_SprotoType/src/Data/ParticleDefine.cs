/*
 * Maps a numeric ID to a prefab name and a resource name, both empty strings by default.
 */
using System;

namespace Data
{
    [Serializable]
    public class ParticleDefine 
    {
            //ID
            public int ID;
            //Prefab
            public string prefabName = "";
            //Resource
            public string resourceName = "";
    }
}
