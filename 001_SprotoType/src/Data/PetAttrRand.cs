/*
 * Serializable config for pet attribute rerolls: PetAttrRandDefine holds three fixed
 * PetAttrRandInfo slots, numbered 0 to 2, plus a PetAttrRandRequire list of the same row type.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    /// <summary>
    /// Cost and range row: a currency type and value, a float payValue, an item with its count, and
    /// hp, gj, fy and mj strings that start empty.
    /// </summary>
    [Serializable]
    public class PetAttrRandInfo
    {
        public PetAttrRandcurrencyEnum currencyType;
        public int currencyValue;
        public float payValue;
        public long itemId;
        public long itemNum;
        public string hp = "";
        public string gj = "";
        public string fy = "";
        public string mj = "";
    }
    
    [Serializable]
    public class PetAttrRandDefine 
    {
            //ID
            public long ID;
            //randinfo1
            public PetAttrRandInfo randInfo1 = new PetAttrRandInfo();
            //randinfo2
            public PetAttrRandInfo randInfo2 = new PetAttrRandInfo();
            //require
            public List<PetAttrRandInfo> PetAttrRandRequire = new List<PetAttrRandInfo>();
            //randinfo 0 
            public PetAttrRandInfo randInfo0 = new PetAttrRandInfo();
            
    }
}
