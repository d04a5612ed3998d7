/*
 * Lazily creates four named root GameObjects at the scene's top level on first access. Because
 * Unity's == reports destroyed objects as null, a root that has been destroyed is created again on
 * the next read.
 */
using UnityEngine;

public class GameObjectMgr
{
    
    static private GameObject mapRoot;
    static public GameObject MapRoot  { 
        get { 
            if(mapRoot == null) mapRoot = new GameObject ("MapRoot"); 
            return mapRoot; 
        }
    }

    static private GameObject roleRoot;
    static public GameObject RoleGoRoot  { 
        get { 
            if(roleRoot == null) roleRoot = new GameObject ("RoleGoRoot"); 
            return roleRoot; 
        }
    }

    static private GameObject battleRoleRoot;
    static public GameObject BattleRoleGoRoot  { 
        get { 
            if(battleRoleRoot == null) battleRoleRoot = new GameObject ("BattleRoleGoRoot"); 
            return battleRoleRoot; 
        }
    }
    
    static private GameObject goPoolRoot;
    static public GameObject GoPoolRoot  { 
        get { 
            if(goPoolRoot == null) goPoolRoot = new GameObject ("GoPoolRoot"); 
            return goPoolRoot; 
        }
    }
    
}
