-- Schema of the shop database Astaff2 for GarvaRo: the tables and columns the program uses, and the rows it needs to start.

CREATE TABLE ID項目名権限名称テーブル (
    名称 varchar(50),
    有効FLG varchar(10)
);

CREATE TABLE かんざしマスタ (
    経路コード varchar(20),
    経路名 varchar(50),
    経路名略称 varchar(20)
);

CREATE TABLE チケットパターンマスタ (
    チケットパターンコード varchar(5),
    パターン名 varchar(50)
);

CREATE TABLE チケットパターンマスタ明細 (
    技術商品コード varchar(30),
    チケットパターンコード varchar(5)
);

CREATE TABLE チケットマスタ (
    チケットコード varchar(5),
    チケット名 varchar(50)
);

CREATE TABLE チケット回収履歴テーブル (
    チケット発行No int
);

CREATE TABLE チケット売上テーブル (
    チケット売上伝票コード varchar(12),
    顧客コード varchar(10)
);

CREATE TABLE チケット購入履歴テーブル (
    チケット売上伝票コード varchar(12),
    チケット発行No int,
    チケットパターンコード varchar(5),
    チケットコード varchar(5),
    有効期限 datetime,
    金額 money
);

CREATE TABLE チケット返金履歴テーブル (
    チケット発行No int
);

CREATE TABLE ドロアオープン履歴テーブル (
    従業者コード varchar(18),
    ドロアオープン履歴コード varchar(20),
    処理時間 datetime,
    履歴 varchar(50),
    金額 money,
    預り金 money
);

CREATE TABLE プリペイドマスタ (
    プリペイドコード varchar(4),
    プリペイド名 varchar(50),
    印字タイトル varchar(50)
);

CREATE TABLE プリペイド履歴テーブル (
    顧客コード varchar(10),
    プリペイド発行コード varchar(20),
    プリペイド履歴コード varchar(20),
    プリペイドコード varchar(4),
    プリペイド入出金区分 varchar(10),
    プリペイド金額 money,
    削除金額 money,
    実行日 datetime,
    有効期限 datetime,
    残金 int,
    消化金額 money,
    購入日 datetime,
    購入金額 money,
    返金金額 money,
    送信金額 money,
    金額 money
);

CREATE TABLE レシートパターンテーブル (
    コース残 varchar(1),
    メッセージ varchar(1),
    メモ varchar(1),
    会員区分 varchar(1),
    会員期限 varchar(1),
    履歴 int,
    店販履歴 varchar(1),
    担当技術者 varchar(1),
    紹介者 varchar(1)
);

CREATE TABLE 予約キャンセルテーブル (
    店舗コード varchar(10),
    予約コード varchar(12),
    顧客コード varchar(10),
    WEB予約区分 varchar(50),
    WEB予約表示日時 datetime,
    WEB削除FLG varchar(10),
    asmobi会員登録FLG varchar(10),
    お直しFLG varchar(10),
    カナ名 varchar(20),
    キャンセルコメント varchar(max),
    キャンセル待ちFLG varchar(10),
    キャンセル日 datetime,
    キャンセル時間 datetime,
    グループ varchar(50),
    コメント varchar(max),
    マス目 int,
    マス目_sub int,
    マス目_sub2 int,
    マス目_sub3 int,
    マス目_sub4 int,
    マス目_sub5 int,
    メモ varchar(max),
    予約分数 int,
    予約分数_sub int,
    予約分数_sub2 int,
    予約分数_sub3 int,
    予約分数_sub4 int,
    予約分数_sub5 int,
    予約区分 varchar(10),
    予約施術 varchar(255),
    予約施術1 varchar(255),
    予約施術2 varchar(255),
    予約施術3 varchar(255),
    予約施術4 varchar(255),
    予約施術5 varchar(255),
    予約日 datetime,
    予約時間 datetime,
    予約時間_sub datetime,
    予約時間_sub2 datetime,
    予約時間_sub3 datetime,
    予約時間_sub4 datetime,
    予約時間_sub5 datetime,
    仮売上_FLG varchar(10),
    受付日 datetime,
    受付時間 datetime,
    受付者コード varchar(18),
    商品合計 money,
    家族情報 varchar(255),
    家族情報_sub varchar(255),
    家族情報_sub2 varchar(255),
    家族情報_sub3 varchar(255),
    家族情報_sub4 varchar(255),
    家族情報_sub5 varchar(255),
    性別 varchar(10),
    技術コード varchar(255),
    技術コード_sub varchar(255),
    技術コード_sub2 varchar(255),
    技術コード_sub3 varchar(255),
    技術コード_sub4 varchar(255),
    技術コード_sub5 varchar(255),
    技術合計 money,
    技術者コード varchar(18),
    技術者コード_sub varchar(18),
    技術者コード_sub2 varchar(18),
    技術者コード_sub3 varchar(18),
    技術者コード_sub4 varchar(18),
    技術者コード_sub5 varchar(18),
    指名区分 varchar(10),
    指名区分_sub varchar(10),
    指名区分_sub2 varchar(10),
    指名区分_sub3 varchar(10),
    指名区分_sub4 varchar(10),
    指名区分_sub5 varchar(10),
    新規区分 varchar(10),
    時間チェック対象 varchar(50),
    来店動機 varchar(50),
    来店時間 datetime,
    椅子コード varchar(10),
    椅子コード_sub varchar(10),
    椅子コード_sub2 varchar(10),
    椅子コード_sub3 varchar(10),
    椅子コード_sub4 varchar(10),
    椅子コード_sub5 varchar(10),
    終了時間 datetime,
    開始時間 datetime,
    電話番号 varchar(320),
    顧客名 varchar(32)
);

CREATE TABLE 予約テーブル (
    店舗コード varchar(10),
    予約コード varchar(12),
    顧客コード varchar(10),
    反響顧客コード varchar(10),
    Cloud予約区分 varchar(50),
    PCe_mailアドレス varchar(255),
    WEB予約区分 varchar(50),
    WEB予約表示日時 datetime,
    WEB削除FLG varchar(10),
    WEB送信日 datetime,
    asmobi会員登録FLG varchar(10),
    お直しFLG varchar(10),
    かんざしログID varchar(50),
    かんざし予約ID varchar(50),
    カナ名 varchar(20),
    キャンセルコメント varchar(max),
    キャンセル待ちFLG varchar(10),
    クーポン情報 varchar(255),
    グループ varchar(50),
    コメント varchar(max),
    マス目 int,
    マス目_sub int,
    マス目_sub2 int,
    マス目_sub3 int,
    マス目_sub4 int,
    マス目_sub5 int,
    マス目_sub6 int,
    マス目_sub7 int,
    マス目_sub8 int,
    マス目_sub9 int,
    メモ varchar(max),
    レッスンコード varchar(20),
    予約ID varchar(50),
    予約分数 int,
    予約分数_sub int,
    予約分数_sub2 int,
    予約分数_sub3 int,
    予約分数_sub4 int,
    予約分数_sub5 int,
    予約分数_sub6 int,
    予約分数_sub7 int,
    予約分数_sub8 int,
    予約分数_sub9 int,
    予約区分 varchar(10),
    予約施術 varchar(255),
    予約施術1 varchar(255),
    予約施術2 varchar(255),
    予約施術3 varchar(255),
    予約施術4 varchar(255),
    予約施術5 varchar(255),
    予約日 datetime,
    予約時間 datetime,
    予約時間_sub datetime,
    予約時間_sub2 datetime,
    予約時間_sub3 datetime,
    予約時間_sub4 datetime,
    予約時間_sub5 datetime,
    予約時間_sub6 datetime,
    予約時間_sub7 datetime,
    予約時間_sub8 datetime,
    予約時間_sub9 datetime,
    予約者ID varchar(50),
    予約連番 int IDENTITY(1,1),
    付箋FLG varchar(10),
    付箋内容 varchar(max),
    仮売上_FLG varchar(10),
    元予約コード varchar(12),
    受付日 datetime,
    受付時間 datetime,
    受付者コード varchar(18),
    商品合計 money,
    家族情報 varchar(255),
    家族情報_sub varchar(255),
    家族情報_sub2 varchar(255),
    家族情報_sub3 varchar(255),
    家族情報_sub4 varchar(255),
    家族情報_sub5 varchar(255),
    性別 varchar(10),
    技術コード varchar(255),
    技術コード_sub varchar(255),
    技術コード_sub2 varchar(255),
    技術コード_sub3 varchar(255),
    技術コード_sub4 varchar(255),
    技術コード_sub5 varchar(255),
    技術コード_sub6 varchar(255),
    技術コード_sub7 varchar(255),
    技術コード_sub8 varchar(255),
    技術コード_sub9 varchar(255),
    技術合計 money,
    技術者コード varchar(18),
    技術者コード_sub varchar(18),
    技術者コード_sub2 varchar(18),
    技術者コード_sub3 varchar(18),
    技術者コード_sub4 varchar(18),
    技術者コード_sub5 varchar(18),
    技術者コード_sub6 varchar(18),
    技術者コード_sub7 varchar(18),
    技術者コード_sub8 varchar(18),
    技術者コード_sub9 varchar(18),
    指名区分 varchar(10),
    指名区分_sub varchar(10),
    指名区分_sub2 varchar(10),
    指名区分_sub3 varchar(10),
    指名区分_sub4 varchar(10),
    指名区分_sub5 varchar(10),
    指名区分_sub6 varchar(10),
    指名区分_sub7 varchar(10),
    指名区分_sub8 varchar(10),
    指名区分_sub9 varchar(10),
    新規区分 varchar(10),
    早予約FLG varchar(10),
    時間チェック対象 varchar(50),
    来店動機 varchar(50),
    来店時間 datetime,
    枠 int,
    枠1 int,
    枠2 int,
    枠3 int,
    枠4 int,
    枠5 int,
    椅子コード varchar(10),
    椅子コード_前 varchar(10),
    椅子コード_後 varchar(10),
    椅子コード_sub varchar(10),
    椅子コード_sub_前 varchar(10),
    椅子コード_sub_後 varchar(10),
    椅子コード_sub2 varchar(10),
    椅子コード_sub2_前 varchar(10),
    椅子コード_sub2_後 varchar(10),
    椅子コード_sub3 varchar(10),
    椅子コード_sub3_前 varchar(10),
    椅子コード_sub3_後 varchar(10),
    椅子コード_sub4 varchar(10),
    椅子コード_sub4_前 varchar(10),
    椅子コード_sub4_後 varchar(10),
    椅子コード_sub5 varchar(10),
    椅子コード_sub5_前 varchar(10),
    椅子コード_sub5_後 varchar(10),
    椅子コード_sub6 varchar(10),
    椅子コード_sub7 varchar(10),
    椅子コード_sub8 varchar(10),
    椅子コード_sub9 varchar(10),
    男女指名 int,
    男女指名1 int,
    男女指名2 int,
    男女指名3 int,
    男女指名4 int,
    男女指名5 int,
    紹介者 varchar(320),
    紹介者コード varchar(10),
    終了時間 datetime,
    誕生年 varchar(320),
    誕生日 varchar(320),
    誕生月 varchar(320),
    開始時間 datetime,
    電話番号 varchar(320),
    顧客名 varchar(32),
    顧客性別 varchar(10)
);

CREATE TABLE 予約技術商品マスタ (
    技術商品コード varchar(30),
    分数 int,
    技術商品名 varchar(50),
    略称 varchar(50),
    表示FLG varchar(10),
    表示順 int
);

CREATE TABLE 予約施術 (
    予約コード varchar(12),
    技術商品コード varchar(30),
    行番号 varchar(20),
    セットコード varchar(20),
    セット管理番号 varchar(20),
    単価 money,
    数量 int,
    金額 money
);

CREATE TABLE 予約更新履歴テーブル (
    店舗コード varchar(10),
    更新予約コード varchar(12),
    予約コード varchar(12),
    顧客コード varchar(10),
    反響顧客コード varchar(10),
    Cloud予約区分 varchar(50),
    WEB予約表示日時 datetime,
    WEB送信日 datetime,
    asmobi会員登録FLG varchar(10),
    お直しFLG varchar(10),
    かんざしログID varchar(50),
    かんざし予約ID varchar(50),
    カナ名 varchar(20),
    キャンセル待ちFLG varchar(10),
    グループ varchar(50),
    コメント varchar(max),
    マス目 int,
    マス目_sub int,
    マス目_sub2 int,
    マス目_sub3 int,
    マス目_sub4 int,
    マス目_sub5 int,
    マス目_sub6 int,
    マス目_sub7 int,
    マス目_sub8 int,
    マス目_sub9 int,
    メモ varchar(max),
    レッスンコード varchar(20),
    予約分数 int,
    予約分数_sub int,
    予約分数_sub2 int,
    予約分数_sub3 int,
    予約分数_sub4 int,
    予約分数_sub5 int,
    予約分数_sub6 int,
    予約分数_sub7 int,
    予約分数_sub8 int,
    予約分数_sub9 int,
    予約区分 varchar(10),
    予約施術 varchar(255),
    予約施術1 varchar(255),
    予約施術2 varchar(255),
    予約施術3 varchar(255),
    予約施術4 varchar(255),
    予約施術5 varchar(255),
    予約日 datetime,
    予約時間 datetime,
    予約時間_sub datetime,
    予約時間_sub2 datetime,
    予約時間_sub3 datetime,
    予約時間_sub4 datetime,
    予約時間_sub5 datetime,
    予約時間_sub6 datetime,
    予約時間_sub7 datetime,
    予約時間_sub8 datetime,
    予約時間_sub9 datetime,
    予約者ID varchar(50),
    予約連番 int,
    仮売上_FLG varchar(10),
    元予約コード varchar(12),
    受付日 datetime,
    受付時間 datetime,
    受付者コード varchar(18),
    商品合計 money,
    家族情報 varchar(255),
    家族情報_sub varchar(255),
    家族情報_sub2 varchar(255),
    家族情報_sub3 varchar(255),
    家族情報_sub4 varchar(255),
    家族情報_sub5 varchar(255),
    性別 varchar(10),
    技術コード varchar(255),
    技術コード_sub varchar(255),
    技術コード_sub2 varchar(255),
    技術コード_sub3 varchar(255),
    技術コード_sub4 varchar(255),
    技術コード_sub5 varchar(255),
    技術コード_sub6 varchar(255),
    技術コード_sub7 varchar(255),
    技術コード_sub8 varchar(255),
    技術コード_sub9 varchar(255),
    技術合計 money,
    技術者コード varchar(18),
    技術者コード_sub varchar(18),
    技術者コード_sub2 varchar(18),
    技術者コード_sub3 varchar(18),
    技術者コード_sub4 varchar(18),
    技術者コード_sub5 varchar(18),
    技術者コード_sub6 varchar(18),
    技術者コード_sub7 varchar(18),
    技術者コード_sub8 varchar(18),
    技術者コード_sub9 varchar(18),
    指名区分 varchar(10),
    指名区分_sub varchar(10),
    指名区分_sub2 varchar(10),
    指名区分_sub3 varchar(10),
    指名区分_sub4 varchar(10),
    指名区分_sub5 varchar(10),
    指名区分_sub6 varchar(10),
    指名区分_sub7 varchar(10),
    指名区分_sub8 varchar(10),
    指名区分_sub9 varchar(10),
    新規区分 varchar(10),
    時間チェック対象 varchar(50),
    更新区分 varchar(10),
    来店動機 varchar(50),
    来店時間 datetime,
    枠 int,
    枠1 int,
    枠2 int,
    枠3 int,
    枠4 int,
    枠5 int,
    椅子コード varchar(10),
    椅子コード_前 varchar(50),
    椅子コード_後 varchar(50),
    椅子コード_sub varchar(10),
    椅子コード_sub_前 varchar(50),
    椅子コード_sub_後 varchar(50),
    椅子コード_sub2 varchar(10),
    椅子コード_sub2_前 varchar(50),
    椅子コード_sub2_後 varchar(50),
    椅子コード_sub3 varchar(10),
    椅子コード_sub3_前 varchar(50),
    椅子コード_sub3_後 varchar(50),
    椅子コード_sub4 varchar(10),
    椅子コード_sub4_前 varchar(50),
    椅子コード_sub4_後 varchar(50),
    椅子コード_sub5 varchar(10),
    椅子コード_sub5_前 varchar(50),
    椅子コード_sub5_後 varchar(50),
    椅子コード_sub6 varchar(10),
    椅子コード_sub7 varchar(10),
    椅子コード_sub8 varchar(10),
    椅子コード_sub9 varchar(10),
    男女指名 int,
    男女指名1 int,
    男女指名2 int,
    男女指名3 int,
    男女指名4 int,
    男女指名5 int,
    紹介者 varchar(320),
    紹介者コード varchar(10),
    終了時間 datetime,
    誕生年 varchar(320),
    誕生日 varchar(320),
    誕生月 varchar(320),
    開始時間 datetime,
    電話番号 varchar(320),
    顧客名 varchar(32)
);

CREATE TABLE 他店舗マスタ (
    会員番号 varchar(10),
    会員名 varchar(50)
);

CREATE TABLE 会員区分マスタ (
    コード varchar(10),
    コード名 varchar(50),
    割引率 varchar(50)
);

CREATE TABLE 値引理由マスタ (
    コード varchar(10),
    asmobi予約日数 int,
    コード名 varchar(50),
    値引_額_率 int,
    値引区分 varchar(1),
    優先順位 int,
    年齢 int,
    来店サイクル日数 int,
    自動セットFLG varchar(1),
    自動値引設定先 varchar(50),
    自動割引区分 varchar(50),
    誕生日前日数 int,
    誕生日後日数 int,
    誕生月当月FLG varchar(1)
);

CREATE TABLE 勤怠テーブル (
    スタッフコード varchar(18),
    TENCD varchar(10),
    年月日 datetime,
    基準時間コード varchar(10),
    web送信日 datetime,
    休憩時間 int,
    休職 int,
    公休 int,
    出張 int,
    出社 varchar(10),
    出社時間 datetime,
    季節休 int,
    最終更新年月日 datetime,
    月1_2 int,
    有休 int,
    欠勤 int,
    特別休 int,
    退社時間 datetime,
    退職 int,
    遅早事由 varchar(50),
    遅早時間 datetime
);

CREATE TABLE 勤怠テーブル_シフト (
    スタッフコード varchar(18),
    TENCD varchar(10),
    年月日 datetime,
    基準時間コード varchar(10),
    FLG varchar(10),
    TENCD_HELP varchar(10),
    WEB送信日 datetime,
    ローカル取得日時 datetime,
    休憩時間 int,
    休職 int,
    公休 int,
    再入時間 datetime,
    出張 int,
    出社 varchar(10),
    出社予定 varchar(50),
    出社時間 datetime,
    勤怠１ varchar(10),
    勤怠２ varchar(10),
    勤怠３ varchar(10),
    勤怠４ varchar(10),
    勤怠５ varchar(10),
    外出 varchar(10),
    外出時間 varchar(10),
    季節休 int,
    早退数 int,
    早退時間 varchar(10),
    最終更新年月日 datetime,
    月1_2 int,
    有休 int,
    欠勤 int,
    残業単価 money,
    残業時間 varchar(10),
    特別休 int,
    退社時間 datetime,
    退職 int,
    遅刻数 int,
    遅刻時間 varchar(10)
);

CREATE TABLE 勤怠テーブル_シフト更新履歴テーブル (
    スタッフコード varchar(18),
    TENCD varchar(10),
    年月日 datetime,
    基準時間コード varchar(10),
    FLG varchar(10),
    TENCD_HELP varchar(10),
    WEB送信日 datetime,
    ローカル取得日時 datetime,
    休憩時間 int,
    公休 int,
    再入時間 datetime,
    出張 int,
    出社 varchar(10),
    出社予定 varchar(50),
    出社時間 datetime,
    勤怠１ varchar(50),
    勤怠２ varchar(50),
    勤怠３ varchar(50),
    勤怠４ varchar(50),
    勤怠５ varchar(50),
    外出 varchar(50),
    外出時間 varchar(50),
    早退数 int,
    早退時間 varchar(50),
    更新日時 datetime,
    最終更新年月日 datetime,
    月1_2 int,
    有休 int,
    欠勤 int,
    残業単価 money,
    残業時間 varchar(50),
    退社時間 datetime,
    遅刻数 int,
    遅刻時間 varchar(50)
);

CREATE TABLE 勤怠テーブル_本社 (
    スタッフコード varchar(18),
    TENCD varchar(10),
    年月日 datetime,
    公休 int,
    出張 int,
    出社 varchar(10),
    月1_2 int,
    有休 int,
    欠勤 int
);

CREATE TABLE 勤怠基準時間マスタ (
    基準時間コード varchar(10),
    休憩時間 int,
    使用_flg bit,
    公休日数 decimal(3,1),
    基準時間_終了 datetime,
    基準時間_開始 datetime,
    有休日数 decimal(3,1),
    略称 varchar(20)
);

CREATE TABLE 売上テーブル (
    予約コード varchar(12),
    伝票コード varchar(12),
    顧客コード varchar(10),
    お直しFLG varchar(10),
    カード money,
    プリペイド money,
    主担当者コード varchar(18),
    予約区分 varchar(10),
    人数_cnt int,
    人数女 int,
    人数男 int,
    売上日 datetime,
    売上時間 datetime,
    売上曜日 varchar(10),
    指名区分 varchar(10),
    支払区分 varchar(10),
    新規区分 varchar(10),
    現金 money,
    開始時間 datetime,
    メモ varchar(max)
);

CREATE TABLE 売上テーブル_仮 (
    予約コード varchar(12),
    伝票コード varchar(12),
    主担当者コード varchar(18),
    売上日 datetime,
    売上曜日 varchar(10),
    更新日時 datetime,
    メモ varchar(max)
);

CREATE TABLE 売上削除テーブル (
    伝票コード varchar(12)
);

CREATE TABLE 売上明細テーブル (
    伝票コード varchar(12),
    技術商品コード varchar(30),
    行No int,
    主技術者分配額 money,
    値引理由 varchar(50),
    値引理由_2 varchar(50),
    値引額 money,
    値引額_2 money,
    単価 money,
    数量 int,
    明細担当者コード varchar(18),
    明細指名区分 varchar(10),
    明細者分配額 money,
    消化確認日 datetime,
    消費税 money,
    税区分 varchar(10)
);

CREATE TABLE 売上明細テーブル_仮 (
    伝票コード varchar(12),
    技術商品コード varchar(30),
    行No int,
    セットコード varchar(20),
    セット管理番号 varchar(20),
    単価 money,
    数量 int,
    金額 money
);

CREATE TABLE 売上更新履歴テーブル (
    伝票コード varchar(12),
    売上時間 datetime
);

CREATE TABLE 変数テーブル (
    会員番号 varchar(10),
    コード varchar(5),
    変数 varchar(255)
);

CREATE TABLE 定休日登録テーブル (
    定休日 datetime
);

CREATE TABLE 従業者マスタ (
    従業者コード varchar(18),
    社員番号 varchar(13),
    予約 varchar(1),
    入店日 datetime,
    出力順 int,
    出社 varchar(1),
    出社入力 varchar(1),
    呼名 varchar(50),
    従業者名 varchar(50),
    性別 int,
    枠数 int,
    色コード int,
    表示順 int,
    退店日 datetime
);

CREATE TABLE 技術商品マスタ (
    技術商品コード varchar(30),
    FLG varchar(10),
    会員値引区分 varchar(10),
    値引対象区分 varchar(10),
    店販商品区分 varchar(10),
    技術商品名 varchar(50),
    技術商品名正式名称 varchar(50),
    消化区分 varchar(10),
    消化日数 int
);

CREATE TABLE 日次集計テーブル (
    年 varchar(4),
    日付 varchar(8),
    曜日 varchar(10)
);

CREATE TABLE 更新テーブル (
    コンピュータ名 varchar(50)
);

CREATE TABLE 来店動機マスタ (
    来店動機コード varchar(10),
    FLG varchar(10),
    来店動機 varchar(50),
    表示順 int
);

CREATE TABLE 椅子マスタ (
    並び順 int,
    椅子コード varchar(10),
    椅子コード名 varchar(50),
    表示FLG varchar(1)
);

CREATE TABLE 検索条件履歴テーブル (
    日時 datetime,
    画面名 varchar(50)
);

CREATE TABLE 着信履歴テーブル (
    着信伝票コード varchar(12),
    表示済PC名 varchar(30),
    着信日時 datetime,
    電話番号 varchar(20),
    顧客コード varchar(10)
);

CREATE TABLE 管理テーブル (
    会員番号 varchar(10),
    CATポート varchar(10),
    backup_drv varchar(10),
    モビコFLG varchar(1),
    モビコ企業コード varchar(20),
    丸め区分 varchar(1),
    処理日 datetime,
    初来店日 datetime,
    勤怠締日 varchar(2),
    売上締日 varchar(2),
    売上ABC分析_ランクA varchar(10),
    売上ABC分析_ランクB varchar(10),
    売上ABC分析_順位 varchar(10),
    歩合給算出月_勤怠 varchar(2),
    緊急停止 varchar(10),
    開店時間 int,
    顧客コード終了 varchar(10),
    顧客自動取得 varchar(1)
);

CREATE TABLE 静脈認証マスタ (
    従業者コード varchar(18),
    使用FLG varchar(1),
    連番 varchar(10),
    静脈情報 varchar(max)
);

CREATE TABLE 項目名設定テーブル (
    コード varchar(10),
    コード名 varchar(50)
);

CREATE TABLE 顧客マスタ (
    顧客コード varchar(10),
    反響顧客コード varchar(10),
    BEST会員FLG varchar(10),
    BEST会員拒否FLG varchar(10),
    BEST入会日 datetime,
    BEST更新日時 datetime,
    BEST退会FLG varchar(10),
    BEST顧客コード varchar(20),
    BLANCOポイント varchar(50),
    CTI携帯番号 varchar(20),
    CTI電話番号 varchar(20),
    DM停止 varchar(50),
    FAIRYポイント varchar(50),
    FAIRY送信日 datetime,
    PCe_mailアドレス varchar(255),
    PC送信区分 varchar(10),
    WEB送信日 datetime,
    カナ名 varchar(20),
    カード停止 varchar(50),
    メッセージ varchar(255),
    メッセージ表示区分 varchar(10),
    メモ1 varchar(max),
    レベル3 varchar(50),
    予約者ID varchar(50),
    会員区分 varchar(10),
    会員期限 datetime,
    住所2 varchar(320),
    住所3 varchar(320),
    住所１ varchar(320),
    初来店日 datetime,
    前年商品売上累計 money,
    前年売上累計 money,
    前年技術売上累計 money,
    売上累計額 money,
    家族1_性別 varchar(10),
    家族1_氏名 varchar(320),
    家族1_生年月日_年 varchar(320),
    家族1_生年月日_日 varchar(320),
    家族1_生年月日_月 varchar(320),
    家族1_趣味嗜好コード varchar(20),
    家族2_性別 varchar(10),
    家族2_氏名 varchar(320),
    家族2_生年月日_年 varchar(320),
    家族2_生年月日_日 varchar(320),
    家族2_生年月日_月 varchar(320),
    家族2_趣味嗜好コード varchar(20),
    家族3_性別 varchar(10),
    家族3_氏名 varchar(320),
    家族3_生年月日_年 varchar(320),
    家族3_生年月日_日 varchar(320),
    家族3_生年月日_月 varchar(320),
    家族3_趣味嗜好コード varchar(20),
    家族4_性別 varchar(10),
    家族4_氏名 varchar(320),
    家族4_生年月日_年 varchar(320),
    家族4_生年月日_日 varchar(320),
    家族4_生年月日_月 varchar(320),
    家族4_趣味嗜好コード varchar(20),
    家族5_性別 varchar(10),
    家族5_氏名 varchar(320),
    家族5_生年月日_年 varchar(320),
    家族5_生年月日_日 varchar(320),
    家族5_生年月日_月 varchar(320),
    家族5_趣味嗜好コード varchar(20),
    家族6_性別 varchar(10),
    家族6_氏名 varchar(320),
    家族6_生年月日_年 varchar(320),
    家族6_生年月日_日 varchar(320),
    家族6_生年月日_月 varchar(320),
    家族6_趣味嗜好コード varchar(20),
    家族7_性別 varchar(10),
    家族7_氏名 varchar(320),
    家族7_生年月日_年 varchar(320),
    家族7_生年月日_日 varchar(320),
    家族7_生年月日_月 varchar(320),
    家族7_趣味嗜好コード varchar(20),
    家族8_性別 varchar(10),
    家族8_氏名 varchar(320),
    家族8_生年月日_年 varchar(320),
    家族8_生年月日_日 varchar(320),
    家族8_生年月日_月 varchar(320),
    家族8_趣味嗜好コード varchar(20),
    性別 varchar(10),
    技術売上累計額 money,
    携帯e_mailアドレス varchar(320),
    携帯インターネット閲覧 varchar(50),
    携帯カラー varchar(50),
    携帯画像表示 varchar(50),
    携帯番号 varchar(320),
    携帯種別 varchar(50),
    携帯送信区分 varchar(10),
    未使用_FLG varchar(10),
    本年商品売上累計 money,
    本年売上累計 money,
    本年技術売上累計 money,
    来店動機 varchar(50),
    来店回数 varchar(50),
    来店履歴1 datetime,
    登録日 datetime,
    紹介者 varchar(320),
    紹介者コード varchar(10),
    結婚区分 varchar(10),
    誕生年 varchar(320),
    誕生日 varchar(320),
    誕生月 varchar(320),
    買上ポイント varchar(50),
    郵便番号 varchar(320),
    電話番号 varchar(320),
    顧客区分 varchar(2),
    顧客名 varchar(32)
);

CREATE TABLE 顧客マスタ_反響_temp (
    店舗コード varchar(10),
    顧客コード varchar(10),
    来店動機コード varchar(10),
    PC名 varchar(30),
    カナ名 varchar(20),
    メモ１ varchar(max),
    住所2 varchar(320),
    住所3 varchar(320),
    住所１ varchar(320),
    性別 varchar(10),
    来店動機 varchar(50),
    紹介者 varchar(320),
    誕生年 varchar(320),
    誕生日 varchar(320),
    誕生月 varchar(320),
    郵便番号 varchar(320),
    電話番号 varchar(320),
    顧客名 varchar(32)
);

-- The reservation table makes this itself when it is missing (uc_予約表.ClmChk_All); the same DDL.
CREATE TABLE 予約登録_画面情報 (
    PC名                      VARCHAR(30),
    予約FLG	                  VARCHAR(1),
    タブ番号                  VARCHAR(1),
    予約コード                VARCHAR(12),
    顧客コード                VARCHAR(10),
    顧客名                    VARCHAR(32),
    付箋_色                   VARCHAR(2),
    付箋_内容                 TEXT,
    カナ名                    VARCHAR(20),
    電話番号                  VARCHAR(15),
    紹介者コード              VARCHAR(10),
    紹介者名                  VARCHAR(32),
    誕生年                    VARCHAR(4),
    誕生月                    VARCHAR(2),
    誕生日                    VARCHAR(2),
    性別                      VARCHAR(1),
    来店動機コード            VARCHAR(2),
    受付者コード              VARCHAR(18),
    早割                      VARCHAR(1),
    お直し                    VARCHAR(1),
    予約日                    VARCHAR(10),
    主_担当者コード           VARCHAR(18),
    主_予約時間_時            VARCHAR(2),
    主_予約時間_分            VARCHAR(2),
    主_予約技術コード         TEXT,
    主_分数                   VARCHAR(3),
    主_男女希望               VARCHAR(1),
    主_椅子コード             VARCHAR(2),
    主_家族情報               VARCHAR(1),
    施術明細_コード           TEXT,
    施術明細_行No             TEXT,
    施術明細_数量	          TEXT,
    施術明細_単価	          TEXT,
    施術明細_セットコード	  TEXT,
    施術明細_セットコード番号 TEXT,
    施術明細_金額             TEXT,
    予約有無                  VARCHAR(1),
    指名有無                  VARCHAR(1),
    サブ1_担当者コード        VARCHAR(18),
    サブ1_予約時間_時         VARCHAR(2),
    サブ1_予約時間_分         VARCHAR(2),
    サブ1_予約技術コード      TEXT,
    サブ1_分数                VARCHAR(3),
    サブ1_男女希望            VARCHAR(1),
    サブ1_椅子コード          VARCHAR(2),
    サブ1_家族情報            VARCHAR(1),
    サブ2_担当者コード        VARCHAR(18),
    サブ2_予約時間_時         VARCHAR(2),
    サブ2_予約時間_分         VARCHAR(2),
    サブ2_予約技術コード      TEXT,
    サブ2_分数                VARCHAR(3),
    サブ2_男女希望            VARCHAR(1),
    サブ2_椅子コード          VARCHAR(2),
    サブ2_家族情報            VARCHAR(1),
    サブ3_担当者コード        VARCHAR(18),
    サブ3_予約時間_時         VARCHAR(2),
    サブ3_予約時間_分         VARCHAR(2),
    サブ3_予約技術コード      TEXT,
    サブ3_分数                VARCHAR(3),
    サブ3_男女希望            VARCHAR(1),
    サブ3_椅子コード          VARCHAR(2),
    サブ3_家族情報            VARCHAR(1),
    サブ4_担当者コード        VARCHAR(18),
    サブ4_予約時間_時         VARCHAR(2),
    サブ4_予約時間_分         VARCHAR(2),
    サブ4_予約技術コード      TEXT,
    サブ4_分数                VARCHAR(3),
    サブ4_男女希望            VARCHAR(1),
    サブ4_椅子コード          VARCHAR(2),
    サブ4_家族情報            VARCHAR(1),
    サブ5_担当者コード	      VARCHAR(18),
    サブ5_予約時間_時         VARCHAR(2),
    サブ5_予約時間_分         VARCHAR(2),
    サブ5_予約技術コード      TEXT,
    サブ5_分数                VARCHAR(3),
    サブ5_男女希望            VARCHAR(1),
    サブ5_椅子コード          VARCHAR(2),
    サブ5_家族情報            VARCHAR(1),
    来店                      VARCHAR(1),
    来店時間_時               VARCHAR(2),
    来店時間_分               VARCHAR(2),
    新規既存                  VARCHAR(1),
    初来店日_年               VARCHAR(4),
    初来店日_月               VARCHAR(2),
    初来店日_日               VARCHAR(2),
    メモ                      VARCHAR(4000),
    コメント                  VARCHAR(255),
    変更FLG                   VARCHAR(1)
);

-- 区分 1 伝票, 2 予約, 3 画面: which PC holds a slip, a reservation or a screen (Global.MultiSelect, HaitaSet)
CREATE TABLE 排他テーブル (
    区分 varchar(1),
    コード varchar(20),
    コンピュータ名 varchar(30),
    状態 varchar(1),
    登録日時 datetime
);

CREATE TABLE 画面ログテーブル (
    日時 datetime,
    コンピュータ名 varchar(30),
    業務名 varchar(50),
    画面名 varchar(50),
    操作 varchar(100)
);

CREATE TABLE 趣味嗜好マスタ (
    趣味嗜好コード varchar(10),
    趣味嗜好名 varchar(50)
);


-- Rows the program needs to start: the shop, its settings, one staff member and one chair.
-- 会員番号 is the shop code (g_ShopCode): a 7-digit group code and a 3-digit shop number (the code reads its first 7 characters).
INSERT INTO 管理テーブル (会員番号, 開店時間, 顧客コード終了, 丸め区分, 顧客自動取得) VALUES ('0000001001', 9, '99999999', '0', '0');
-- 変数テーブル: each code the screens branch on, set to its default (off) value.
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '00001', '0'); -- 1: tell the other PCs of reservation changes through 更新テーブル
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '00004', ''); -- name of the main PC ("P"); other PCs are "C"
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '20001', '15'); -- minutes per reservation table slot (set by 予約表設定)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '20021', '0'); -- 学校時間区分
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '50001', '0');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '50002', '0'); -- 1: reception numbers typed by hand
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '61001', '1'); -- default of 指名 on a new reservation (0: no)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '61002', '1'); -- default of 予約 on a new reservation (0: no)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '61004', '0');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '61007', '0'); -- 1: chair view of the reservation table
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '61008', '0');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '61010', ''); -- customer search columns shown (1 to 4)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '61013', ''); -- fields hidden on the reservation (P: PC mail, T: phone)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '61016', '0'); -- 1: card stop on for new customers
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '70003', ''); -- customer display device
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '70004', ''); -- receipt printer model
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '70005', ''); -- cash drawer
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90001', '0'); -- prepaid kind (1: 掛売, 2: tickets)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90004', '0');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90005', ''); -- bar mode letters (U: receptionist required)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90014', '0'); -- CTI (1 or 2: on)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90015', '0'); -- 1: web reservation link
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90019', ''); -- 1: introducer name hidden (empty: typed in)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90025', '0'); -- 1: asmobi in use
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90028', '0');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90032', '0');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90044', '0'); -- 1: asmobi member signup on a visit
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90050', '0'); -- 1: prepaid balance button
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90054', '0');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90055', '0'); -- 1: pass the reservation code to 予約受付_SCAT.ini
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90056', '0'); -- 1: DM stop on for new customers
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90058', '0'); -- 1: customer gender required
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90062', '0'); -- 1: F1 button disabled
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90064', '0');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90067', '');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90075', '0'); -- 1: ticket issue numbers of 11 digits (else 10)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90080', '0'); -- 1: customer codes of 10 digits (else 8)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90084', '0'); -- 1: ticket codes of 5 digits (else 3)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90085', '0'); -- 1: visit reason required on every visit
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90087', '0');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90097', '0'); -- 1: next reservation (早割) row
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90105', ''); -- web reservation link kind (empty: none; 4: kanzashi)
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90109', '0'); -- 1: a web reservation may move to another day
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90110', '0'); -- 1: Cloud reservations
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90213', '0'); -- 1: copy inquiry (反響) customer details
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90222', '0'); -- 1: double discount allowed
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90238', '0'); -- 1: automatic discount
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90239', '0');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90254', '0'); -- 1: same-day memo
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90274', '0'); -- 1: dog name and breed instead of gender wish
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90276', '0');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90506', '0');
INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '90507', '0');
INSERT INTO 従業者マスタ (従業者コード, 社員番号, 従業者名, 呼名, 性別, 予約, 出社, 入店日, 出力順, 表示順, 枠数) VALUES ('0000001001001', '0000001001001', 'スタッフ 一', 'スタッフ1', 1, '1', '0', '2024/04/01', 1, 1, 1);
INSERT INTO 椅子マスタ (椅子コード, 椅子コード名, 並び順, 表示FLG) VALUES ('01', '椅子1', 1, '1');
