/*
 * Selects which master list to pick from, such as staff filtered by attendance, other stores,
 * reservation staff, visit motives, chairs or technical products.
 */
namespace GarvaRo.Forms
{
    public enum enumMasterSelect
    {
        担当者_出勤 = 0,
        担当者_出勤のみ = 1,
        担当者 = 2,

        他店舗マスタ = 3,
        予約担当者_女性 = 4,
        予約担当者_男性 = 5,
        予約担当者_未選択 = 6,
        来店動機 = 7,

        担当者_出勤なし = 8,
        プリペイド残 = 9,
        重複顧客 = 10,

        椅子 = 11,
        KENJE電話番号検索 = 12,
        会員区分 = 13,
        犬名_犬種 = 14,
        予約技術商品 = 15,
        技術商品 = 16
    }
}
