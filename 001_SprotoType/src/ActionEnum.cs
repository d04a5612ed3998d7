public enum ActionEnum
{
    MIN = -1,
    ATTACK = 0,				    //攻击动作
    DAMAGE = 1,				   //被击打的动作
    DEAD = 2,					//死亡动作
    STAND = 3,				 //站立动作
    WALK = 4,				   //行走动作
    SIT = 5,				  //坐下动作
    HAND = 6,				  //寻找资源采集动作
    HAPPY = 7,				 //开心动作
    ANGRY = 8,		        //生气动作
    SAD = 9,		       //悲伤动作
    DEFENSE = 10,			  //防御动作
    NOD = 11,				 //颔首动作
    THROW = 12,				//抛掷动作
    /// <summary>
    /// Value 13 is skipped; RIDE_RIDE_1 to RIDE_RIDE_4 follow as 17 to 20, and MAX is 21.
    /// </summary>
    RIDE_RIDE = 14,			//骑乘跑动作
    RIDE_SIT = 15,			//骑乘坐动作
    RIDE_STAND = 16,		//骑乘站立动作
    //骑乘攻击动作
    RIDE_RIDE_1,
	RIDE_RIDE_2,
	RIDE_RIDE_3,
	RIDE_RIDE_4,
    MAX
}
