/*
 * Converts a DisplayName value to its label by using its integer value as an array index.
 */
namespace GarvaRo.UserControls
{
    internal static class DisplayNameExt
	{
		public static string GetDisplaySTring(this DisplayName displayName)
		{
			string[] s = { "顧客基本検索", "顧客応用検索", "メールアドレス検索", "指名・予約検索", "来店予定者検索", "アプローチ検索", "来店予測検索", "新規客再来店検索", "顧客動向分析", "売上回数分析", "新・RFM分析", "顧客シェア分析" };
			return s[(int)displayName];
		}
	}
}
