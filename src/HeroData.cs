using System.Collections;

public class HeroData : BaseData
{
	//上阵英雄 HeroInfo
	public Hashtable fightList;
}
