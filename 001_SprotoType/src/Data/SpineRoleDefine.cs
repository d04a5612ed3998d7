/*
 * Serializable config mapping a role ID to an animation file path and one string list per body
 * slot, from arm through wing. Every list starts empty and spineAmiPath starts as an empty string,
 * so a slot with no entries gives an empty list rather than null.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    
    [Serializable]
    public class SpineRoleDefine 
    {
            //ID
            public int ID;      
            //动作文件
            public string spineAmiPath = "";
            //arm
            public List<string> arm = new List<string>();
            //body
            public List<string> body = new List<string>();
            //bottoms
            public List<string> bottoms = new List<string>();
            //finger
            public List<string> finger = new List<string>();
            //head
            public List<string> head = new List<string>();
            //jacket
            public List<string> jacket = new List<string>();
            //leg
            public List<string> leg = new List<string>();
            //weapon
            public List<string> weapon = new List<string>();
            //whole
            public List<string> whole = new List<string>();
            //wing
            public List<string> wing = new List<string>();
    }
}
