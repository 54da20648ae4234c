namespace DG
{
	/// <summary>
	/// 職業の装備欄
	/// </summary>
	public class Tostran
	{
		// 装備欄のアイテムの種別 (マスター Item の Type)
		public enum JobType
		{
			JOB_WEAPON = 1000,
			JOB_SHIELD = 2000,
		}
	}
}
