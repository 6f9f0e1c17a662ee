/// <summary>
/// Holds display text as public static string fields, grouped under comments that name XML sources:
/// Japanese text for tile events and the shop, then Korean text for general UI. Each value is the
/// text itself rather than an identifier. Because the fields are neither const nor readonly, any
/// code can replace them at run time. Many values embed bracketed six-digit hex tags such as
/// [1DDB16], usually closed by [-], which mark spans inside the text, and \n inside a value breaks
/// the line.
/// </summary>
public class csUIStringConverter
{
    //StringTable.xml에 정의된 스트링을 찾기 쉽게 변수로 선언 해둔다.
    
    //tileevent.xml
    public static string StringKeyMessage = "蝋燭";
    
    /// <summary>
    /// Holds three lines on radius, effect and upgrade cost, with tagged spans around the upgraded
    /// values. The pairs that follow use the same pattern of a name and then a description.
    /// </summary>
    public static string StringKeyMessage1 = "有効半径 : 1メートル\n[FFE400][アップグレード後 : 古びたランタン][-]\n有効半径 : [1DDB16]5メートル[-]\n効果 : 呪術の箱 発見確率 [1DDB16]20%[-]増加\n費用 : 呪術の人形 30個";
    
    public static string StringKeyMessage2 = "古びたランプ";
    
    /// <summary>
    /// The full-width space after 発見確率 is part of the value and takes up display width.
    /// </summary>
    public static string StringKeyMessage3 = "有効半径 : 3メートル\n効果 : 呪術の箱 発見確率 20%増加\n[FFE400][アップグレード後 :古びたランタン][-]\n有効半径: [1DDB16]5メートル[-]\n効果 :  呪術の箱 発見確率　[1DDB16]40%[-]増加\n費用 : 呪術の人形 60個";
    
    public static string StringKeyMessage4 = "ガスランプ";
    
    public static string StringKeyMessage5 = "有効半径 : 3メートル\n効果 : 呪術の箱 発見確率40%増加\n[FFE400][アップグレード後 :古びたランタン][-]\n有効半径: [1DDB16]5メートル[-]\n効果 : 呪術の箱 発見確率[1DDB16]60%[-]増加\n費用 : 呪術の人形 90個";
    
    public static string StringKeyMessage6 = "ハロゲンランプ";
    
    /// <summary>
    /// Ends with a tagged heading and no cost line, unlike the three descriptions before it.
    /// </summary>
    public static string StringKeyMessage7 = "有効半径 : マップ全体 \n効果 : 呪術の箱 発見確率 60%増加\n[FFE400][アップグレード後 :古びたランタン][-]";
    
    public static string StringKeyMessage8 = "呪術の人形が不足しています。呪術の人形をチャージしてください。";
    
    public static string StringKeyMessage9 = "怒りの青い炎";
    
    public static string StringKeyMessage10 = "消えない怒りの炎が辺りを漂う。";
    
    public static string StringKeyMessage11 = "貪欲の暗闇";
    
    public static string StringKeyMessage12 = "貪欲の黒いオーラが強烈に取り巻く。";
    
    public static string StringKeyMessage13 = "傲慢の眷屬";
    
    public static string StringKeyMessage14 = "傲慢のファミリアなコウモリ達がついて来る。";
    
    public static string StringKeyMessage15 = "怠惰の霧";
    
    public static string StringKeyMessage16 = "怠惰の氷の霧が無気力さを浸食する";
    
    /// <summary>
    /// Its tagged span opens and closes inside the value, so it stands complete on its own.
    /// </summary>
    public static string StringKeyMessage17 = "[1DDB16]-保有中[-]";
    
    /// <summary>
    /// Begins with the [-] closer and has no opener of its own, so it only reads correctly after
    /// text that left a tag open, such as StringKeyMessage41.
    /// </summary>
    public static string StringKeyMessage18 = "[-]個";
    
    //shopscript.xml
    public static string StringKeyMessage19 = "着用中";
    
    public static string StringKeyMessage20 = "保有中";
    
    public static string StringKeyMessage21 = "購入する";
    
    public static string StringKeyMessage22 = "呪術の箱の鍵の束";
    
    public static string StringKeyMessage23 = "マップでランダムに出現する呪術の箱を開けると特別なアイテムを手に入れることができます。今すぐ呪術の箱の中の様々なアイテムを手に入れよう。";
    
    public static string StringKeyMessage24 = "ワードトーテム";
    
    public static string StringKeyMessage25 = "呪術の箱の発見率が300%にUP！誰よりも早く呪術の箱の秘密が解ける！";
    
    public static string StringKeyMessage26 = "ベヌスシューズ";
    
    public static string StringKeyMessage27 = "移動速度が60%増加　素早く移動することが可能";
    
    public static string StringKeyMessage28 = "古代語　翻訳機";
    
    public static string StringKeyMessage29 = "古代語で書かれたメッセージをプレイヤーが読めるように翻訳してくれます。";
    
    /// <summary>
    /// The trailing full-width space is part of the value and counts in any comparison or layout
    /// that uses it.
    /// </summary>
    public static string StringKeyMessage30 = "悪魔語　翻訳機　";
    
    public static string StringKeyMessage31 = "悪魔語で書かれたメッセージをプレイヤーが読めるように翻訳してくれます。";
    
    public static string StringKeyMessage32 = "悪霊探知機";
    
    public static string StringKeyMessage33 = "悪霊探知機を購入するとプレイ時、周辺の悪霊を探知して知らせてくれます。探知機を通して悪霊の声を聞くことが出来ます。";
    
    /// <summary>
    /// StringKeyMessage34 to 36 hold character names in Japanese, and they do not equal the English
    /// mCharType values such as "Demian" that the tile events compare.
    /// </summary>
    public static string StringKeyMessage34 = "デミアン";
    
    public static string StringKeyMessage35 = "プリシラ";
    
    public static string StringKeyMessage36 = "スー";
    
    public static string StringKeyMessage37 = "鍵の製作が完了しました、インベントリから確認してください。";
    
    public static string StringKeyMessage38 = "材料が不足しています。マップの所々に出現する呪術の箱から手に入れることができます。";
    
    public static string StringKeyMessage39 = "秘密の部屋の鍵の束";
    
    /// <summary>
    /// Ends with \n after a tagged heading, so any text placed after it starts on a new line.
    /// </summary>
    public static string StringKeyMessage40 = "隠された部屋を開くことのできる鍵の束\n[5CD1E5][材料][-]\n";
    
    /// <summary>
    /// Ends inside an open parenthesis and an open tag, as do StringKeyMessage42, 43 and 47 to 49,
    /// so text appended after them has to close both.
    /// </summary>
    public static string StringKeyMessage41 = "金のかけら([1DDB16]";
    
    public static string StringKeyMessage42 = "秘密の部屋の鍵の型([1DDB16]";
    
    public static string StringKeyMessage43 = "秘密の部屋の鍵の設計図([1DDB16]";
    
    /// <summary>
    /// Unlike the three entries above it, this one is complete, with its count and closer inside
    /// the value.
    /// </summary>
    public static string StringKeyMessage44 = "呪術の人形[1DDB16]60[-](個)";
    
    public static string StringKeyMessage45 = "宝箱の鍵の束";
    
    public static string StringKeyMessage46 = "宝箱を開くことのできる鍵の束 \n[5CD1E5][材料][-]\n";
    
    public static string StringKeyMessage47 = "銀のかけら([1DDB16]";
    
    public static string StringKeyMessage48 = "宝箱の鍵の型([1DDB16]";
    
    public static string StringKeyMessage49 = "宝箱の鍵の設計図([1DDB16]";
    
    /// <summary>
    /// This value and the next are complete tagged labels that need nothing appended.
    /// </summary>
    public static string StringKeyMessage50 = "[1DDB16](製作可能)[-]";
    
    public static string StringKeyMessage51 = "[FF0000](材料不足)[-]";
    
    public static string StringKeyMessage52 = "選択されたアイテム　なし";
    
    public static string StringKeyMessage53 = "選択アイテム　指定する";
    
    public static string StringKeyMessage54 = "アイ";
    
    public static string StringKeyMessage55 = "グウィン";
    
    public static string StringKeyMessage56 = "テオフィロス";
    
    public static string StringKeyMessage57 = "プリースト";
    
    public static string StringKeyMessage58 = "ゲオルク";
    
    public static string StringKeyMessage59 = "マリア";
    
    public static string StringKeyMessage60 = "お父さん";
    
    public static string StringKeyMessage61 = "呪術の人形が不足しているため、合わせられません。";
    
    public static string StringKeyMessage62 = "ゲームはお楽しみ頂けてますでしょうか？是非、応援のレビューをお願いいたします。";
    
    /// <summary>
    /// Same form as StringKeyMessage44, with a different count.
    /// </summary>
    public static string StringKeyMessage63 = "呪術の人形[1DDB16]90[-](個)";
    
    
    //uiString.xml 
    /// <summary>
    /// 팝업의 Default버튼용 스트링 키( 다음에... )
    /// </summary>
    public static string StringKeyUIMessage = "다음에";
    
    /// <summary>
    /// 팝업의 Cancel버튼용 스트링 키( 참여하기... )
    /// </summary>
    public static string StringKeyUIMessage1 = "참여하기";
    
    /// <summary>
    /// 팝업의 OK버튼용 스트링 키( 시 작 )
    /// 타이틀 스타트 같은 버튼 용도로 사용한다.
    /// </summary>
    public static string StringKeyUIMessage2 = "시 작";
    
    /// <summary>
    /// 캐릭터 선택용 스트링  ( 데미안... )
    /// </summary>
    public static string StringKeyUIMessage3 = "데미안";
    
    /// <summary>
    /// 캐릭터 선택용 스트링 ( 수.. )
    /// </summary>
    public static string StringKeyUIMessage4 = "수";
    
    /// <summary>
    /// 캐릭터 선택용 스트링 ( 프리셀라.. )
    /// </summary>
    public static string StringKeyUIMessage5 = "프리셀라";
    
    /// <summary>
    /// 팝업 텍스트 스트링 ( 불러올 파일을 선택하세요.. )
    /// </summary>
    public static string StringKeyUIMessage6 = "불러올 파일을 선택하세요.";
    
    /// <summary>
    /// 팝업 텍스트 스트링( 번호를 순서대로 입력하세요... )
    /// </summary>
    public static string StringKeyUIMessage7 = "번호를 순서대로 입력하세요.";
    
    /// <summary>
    /// 팝업의 우상단 CloseButton버튼용 스트링 키 ( 닫기... )
    /// 구매 페이지등에서 많이 사용한다.
    /// </summary>
    public static string StringKeyUIMessage8 = "닫기";
    
    /// <summary>
    /// 팝업의 우상단 CloseButton버튼용 스트링 키 ( 취소... )
    /// 구매 페이지등에서 많이 사용한다.
    /// </summary>
    public static string StringKeyUIMessage9 = "취소";
    
    /// <summary>
    /// 팝업의 우하단 Default버튼용 스트링 키 ( 확  인... )
    /// </summary>
    public static string StringKeyUIMessage10 = "확인";
    
    /// <summary>
    /// 팝업의 텍스트  ( 무료충전소1 ...)
    /// </summary>
    public static string StringKeyUIMessage11 = "무료충전소1";
    
    /// <summary>
    /// 팝업의 텍스트 ( 무료충전소2 ...)
    /// </summary>
    public static string StringKeyUIMessage12 = "무료충전소2";
    
    /// <summary>
    /// 팝업의 텍스트 ( (원)...)
    /// </summary>
    public static string StringKeyUIMessage13 = "(원)";
    
    /// <summary>
    /// 팝업의 텍스트 ( 주술인형 [1DDB16]300[-] (개)...)
    /// </summary>
    public static string StringKeyUIMessage14 = "주술인형 [1DDB16]300[-] (개)";
    
    /// <summary>
    /// Holds two lines, and the tagged span wraps only the number.
    /// </summary>
    public static string StringKeyUIMessage15 = "주술인형 [1DDB16]750[-] (개)\n*모든광고  없애기";
    
    /// <summary>
    /// 팝업의 텍스트 ( 지금 바로 [ff0000]무료[-]로 보석을 손쉽게 충전하세요... )
    /// </summary>
    public static string StringKeyUIMessage16 = "지금 바로 [ff0000]무료[-]로 보석을 손쉽게 충전하세요.";
    
    public static string StringKeyUIMessage17 = "인벤토리";
    
    public static string StringKeyUIMessage18 = "열쇠제작";
    
    public static string StringKeyUIMessage19 = "제작하기";
    
    public static string StringKeyUIMessage20 = "상태창";
    
    public static string StringKeyUIMessage21 = "플레이타임";
    
    /// <summary>
    /// Differs from StringKeyUIMessage6 only by lacking the final period.
    /// </summary>
    public static string StringKeyUIMessage22 = "불러올 파일을 선택하세요";
}
