/*
 * Serializable data: transLevelInfo holds recharge, rate, reheat, a transLevelInfoEnum and an
 * initArg string, while MonsterTransLevelDefine holds only an int ID and does not reference it.
 */
using System;

namespace Data
{
    [Serializable]
    //！ 宠物转职提高
    public class transLevelInfo {
        public int recharge;		        //增加充值
        public int rate;                 //增加比率
        public int reheat;		            //增加精绘值
        public transLevelInfoEnum transLevelType;
        public string initArg = "";       	        //获得初值
    }

	/**
	 * 宠物转职成长.
	 */
    [Serializable]
	public class MonsterTransLevelDefine{
		// 各字段ID
		public int		ID;		//宠物ID

	}
}
