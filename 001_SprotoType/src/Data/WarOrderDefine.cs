/*
 * Serializable war order level record with two name strings, long needExp and dailyExpLimit
 * values, and reward, salary, refresh and task group data kept as raw strings or string lists that
 * are not parsed here.
 */
using System.Collections.Generic;

namespace Data
{
    [System.Serializable]
    public class WarOrderDefine
    {
        public long ID;
        public string nameCn = "";
        public string nameTn = "";
        public long needExp = 0;
        public string privilege = "";
        public List<string> reward = new List<string>();
        public List<string> dailySalary = new List<string>();
        public string refreshConsume = "";
        public long dailyExpLimit = 0;
        public List<string> taskGroup = new List<string>();
    }
}
