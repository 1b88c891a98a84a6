-- 職種分類スクリプト
-- GetJobClass(jobContent) は求人の「職種」の文字列を受け取り、職種分類の文字列を返す。
-- 上から順にキーワードを探し、最初に見つかった分類を返す。

local classes = {
  { "IT・技術",       { "エンジニア", "プログラマ", "システム", "ＳＥ", "SE", "ＷＥＢ", "Web", "技術者" } },
  { "医療・福祉",     { "看護", "介護", "保育", "医療", "薬剤", "福祉" } },
  { "事務",           { "事務", "経理", "総務", "受付", "秘書" } },
  { "営業",           { "営業" } },
  { "販売・サービス", { "販売", "店舗", "接客", "レジ", "ホール", "清掃", "警備" } },
  { "飲食",           { "調理", "厨房", "キッチン" } },
  { "製造",           { "製造", "組立", "加工", "検査", "工場" } },
  { "運輸",           { "ドライバー", "運転", "配送", "運送", "倉庫" } },
  { "建設",           { "建設", "施工", "土木", "電気工事" } },
}

function GetJobClass(jobContent)
  if jobContent == nil then
    return "その他"
  end
  for _, entry in ipairs(classes) do
    for _, word in ipairs(entry[2]) do
      if string.find(jobContent, word, 1, true) then
        return entry[1]
      end
    end
  end
  return "その他"
end
