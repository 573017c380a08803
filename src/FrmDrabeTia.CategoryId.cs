/*
 * Maps a category display name to the category id used in article URLs. The name is tested against
 * each label in turn, and each label is produced by Module1.SERT at that test. The first equal
 * label picks the id, and later branches are not evaluated. A name that matches no branch yields
 * String.Empty. Because the labels are produced on every call, a name that matches near the end of
 * the chain runs SERT for every earlier label first.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Obsalin.Shared;
using System;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {
        /// <summary>
        /// The category must equal a label exactly, with case included. The designer fills the
        /// Category combo box using the same SERT arguments that appear in the branches with
        /// non-empty labels.
        /// </summary>
        private String GetCategoryId(String Category)
        {

            // String.Empty is the result when no branch matches. Callers still append it, so their
            // URL then ends right after /pages/articles/.
            String _catId = String.Empty;

            // String == compares ordinally and tolerates null, so a null Category matches no
            // non-null label. When two labels are equal, only the earlier branch can ever be
            // taken.
            if (Category == global::Module1.SERT(@"퀖퀿턈퀶퀧큷큺큷퀖텈퀶킰큷텧턈퀻퀲퀺퀲큷퀚퀶퀼퀾퀹퀶퀻퀶퀥텦", 1136382035))
                _catId = global::Module1.SERT(@"", 158159288);

            else if (Category == global::Module1.SERT(@"낗낻내낷낺낷낼냶낆낷낽낳낢낺낳낻낳냶낛낷낽낿낸낷낺낷낤뇧", 1420013778))
                _catId = global::Module1.SERT("ഐഖോഅഉആഅഈഅഎ\u0D49ഔഅഏഁഐഈഁഉഁ\u0D49ഉഅഏ\u0D0Dഊഅഈഅഖ\u0D0D\u0D49ഔഋഗഁഐ\u0D49ഁഐ\u0D0Dഏഁഐഈഁഉഁ\u0D49ഔഅഏഁഐഈഁഉഁ\u0D49ഗഌഖ\u0D0Dഊഏോ൝൜ോഇ", 2024934752);

            else if (Category == global::Module1.SERT(@"癯癜癏癌癏瘎癘癋瘎癯癜癏盉瘎白癋癅癚盘癜盒", 841381418))
                _catId = global::Module1.SERT(@"", 831502698);

            else if (Category == global::Module1.SERT(@"엦엕쒖엓엊없얇열엎엔엓엂엊엋엂엕엎", 2122892707))
                _catId = global::Module1.SERT(@"", 1750124563);

            else if (Category == global::Module1.SERT(@"滳滋滓滙滙滓滐澃溒滿滓滙滛滜滓滞滓滀澃", 1208512174))
                _catId = global::Module1.SERT(@"", 510887712);

            else if (Category == global::Module1.SERT(@"漜漿漭漵湯潾潱潾漓漿漪漼漿漿潾漓漿漵漷漰漻漲漻漬漷", 489254746))
                _catId = global::Module1.SERT(@"", 9600399);

            else if (Category == global::Module1.SERT(@"⏟⏸⏱⏸⏹⏴⏤⏸⎽⎲⎽⏕⏴⏧⏰⏸⏩⎽⏜⏯⏼⍺⏱⏼⏯⊬", 274670489))
                _catId = global::Module1.SERT(@"", 2006027532);

            else if (Category == global::Module1.SERT(@"", 650019664))
                _catId = global::Module1.SERT(@"", 1787713691);

            else if (Category == global::Module1.SERT(@"", 1979702162))
                _catId = global::Module1.SERT(@"˲˴ʩ˥˧˫ʫ˭ˣ˵˫ˣʫ˭˳˫˪˧˫˧ʫ˿˯˭˧˫˧ʫ˯˵˪ˣ˫ˣʫ˰ˣʫ˵ˣ˴˧˫˯˭ʫˠ˯˴˯˨˯ʫ˫˧˭˯˨˧˪˧˴˯ʩʱʲʱʩ˥", 1791165058);

            else if (Category == global::Module1.SERT(@"", 2123817477))
                _catId = global::Module1.SERT(@"", 866532349);

            else if (Category == global::Module1.SERT(@"楿楖楟楑楎楈楓楑椚楷楕楎楕楈楏椕楷楛楑楓楔楛楖楛楈栋", 1622698294))
                _catId = global::Module1.SERT(@"", 1575313907);

            else if (Category == global::Module1.SERT(@"⊟⊶⊿⊱⊮⊨⊳⊱⊶⊳⋺⊟⊶⋺⊛⊶⊿⊮⊶⊿⊨⊳", 889201366))
                _catId = global::Module1.SERT(@"", 1556055227);

            else if (Category == global::Module1.SERT(@"惭惄惍惃惜惚惇惆惁惃悈惥惉惃惁惆惉惄惉惚憙", 1984848036))
                _catId = global::Module1.SERT(@"", 2032930210);

            else if (Category == global::Module1.SERT(@"", 1673889572))
                _catId = global::Module1.SERT(@"ﳪﳬﲱﳭﳿﳪﳷﳲﳷﳵﲳﳨﳻﲳﳵﳷﳬﳿﳲﳷﳵﲳﳻﳨﲳﳺﳿﳷﳬﳻﲳﳺﳫﳵﳵﳿﳰﲳﳿﳬﳭﳿﲳﳷﳭﳧﳻﳬﳷﲱﲬﲬﲭﲱﳽ", 1674902682);

            else if (Category == global::Module1.SERT(@"쳌쳧쳭챵쳺쳽쳻쳠첩쳄쳨쳢쳠쳧쳨쳥쳨쳻춸", 123456645))
                _catId = global::Module1.SERT(@"↥↣⇾↴↿↵↤↢↥↣↸↨↴↽⇼↾↥↾↼↰↢↨↾↿⇼↼↰↺↸↿↰↢↸⇼↷↸↨↰↥↽↰↣↸⇾⇢⇠⇨⇾↲", 532947405);

            else if (Category == global::Module1.SERT(@"", 7068662))
                _catId = global::Module1.SERT(@"", 1314807890);

            else if (Category == global::Module1.SERT(@"ㅩㅂㅉㅞㅆㅅㄌㅿㅅㅟㅘㅉㅁㅀㅉㅞㅅ", 26030376))
                _catId = global::Module1.SERT(@"ʾʸ˥ʯʤʯʸʠʣ˧ʹʣʹʾʯʧʦʯʸʣ˥˾˲˼˥ʩ", 5374662);

            else if (Category == global::Module1.SERT(@"꽺꽘꽓꽘꽑꼝꽼꽐꽜꿚꽑긌꼝꽰꽜꽖꽔꽓꽜꽑꽜꽏", 715435833))
                _catId = global::Module1.SERT(@"", 922731751);

            else if (Category == global::Module1.SERT(@"弳弑弆弝彔弰徂弚很師很弙彔张弑弇弝弇弘弑弆弝", 1369071472))
                _catId = global::Module1.SERT(@"", 215381713);

            else if (Category == global::Module1.SERT(@"", 1958084493))
                _catId = global::Module1.SERT(@"", 440514385);

            else if (Category == global::Module1.SERT(@"", 1115831593))
                _catId = global::Module1.SERT(@"", 1655781370);

            else if (Category == global::Module1.SERT(@"䷘䷱䷩䷦䷱䷾䷳䲡䷼䲡䷻", 1760644492))
                _catId = global::Module1.SERT(@"", 785420969);

            else if (Category == global::Module1.SERT(@"", 161226994))
                _catId = global::Module1.SERT(@"", 1442469374);

            else if (Category == global::Module1.SERT(@"邉釰邳邥邠邷邠邵郡邷邤郡還邭郡邀邭邤邵邭邤邳邨", 546410685))
                _catId = global::Module1.SERT(@"", 1276566771);

            else if (Category == global::Module1.SERT(@"⊦⋉⎹⊦⏸⋉⏷⏷⏢⎶⏛⏷⏽⏿⏸⏷⏺⏷⏤⊧", 2072388498))
                _catId = global::Module1.SERT(@"", 1367931410);

            else if (Category == global::Module1.SERT(@"", 32192511))
                _catId = global::Module1.SERT(@"", 1518068318);

            else if (Category == global::Module1.SERT(@"", 468389068))
                _catId = global::Module1.SERT(@"", 743681667);

            else if (Category == global::Module1.SERT(@"", 1664038413))
                _catId = global::Module1.SERT(@"", 1189337198);

            else if (Category == global::Module1.SERT(@"", 1703570817))
                _catId = global::Module1.SERT(@"", 1215232863);

            else if (Category == global::Module1.SERT(@"", 1565465025))
                _catId = global::Module1.SERT(@"", 1933762628);

            else if (Category == global::Module1.SERT(@"ᔳᔞᔝᔐᔍᔞᔋᔊᔞᔍᕟᔼᔖᔗᔞᔅᔓᔞᔍᑎᕐᔲᔞᔔᔖᔑᔞᔓᔞᔍᑎ", 117052795))
                _catId = global::Module1.SERT(@"", 1576409613);

            else if (Category == global::Module1.SERT(@"", 834352846))
                _catId = global::Module1.SERT(@"ȐȖɋȊȅȏȈȍȝȁɉȉȅȏȍȊȅȈȅȖȍɉȍȗɉȉȅȏȍȊȅȗȍɉȊȅȏȈȍȝȁɉȝȑȏɉȀȁȔȋȈȅȉȅɉȒȁɉȏȋȊȐȁȝȊȁȖȈȅȖɋɕɓɒɋȇ", 10682976);

            else if (Category == global::Module1.SERT(@"╯╃╆╇╌│╯╃╉╋╌╃╎╃═␓", 1700865310))
                _catId = global::Module1.SERT(@"", 95504279);

            else if (Category == global::Module1.SERT(@"", 599087163))
                _catId = global::Module1.SERT(@"⎵⎳⏮⎬⎤⎥⎨⎪⎠⎭⏬⎢⎨⎩⎠⎻⏬⎠⎭⎤⎵⏬⎧⎨⎸⎠⎵⎭⎠⎳⎨⏬⎷⎤⏬⎬⎮⎥⎤⎭⎭⎤⎳⎨⏮⏸⏷⏮⎢", 1870341053);

            else if (Category == global::Module1.SERT(@"琲琚琋琞琓瑟畏甠琓琚琒琚瑟琲琞琔琖琑琞琓琞琍畎", 176649339))
                _catId = global::Module1.SERT(@"", 499088606);

            else if (Category == global::Module1.SERT(@"쐘쐤쐩쐻쐼쐡쐣쑨쐾쐭쑨쐘쐞쐋쑨쐅쐩쐣쐡쐦쐩쐤쐩쐺앹", 1150469188))
                _catId = global::Module1.SERT(@"", 683788733);

            else if (Category == global::Module1.SERT(@"", 1735841921))
                _catId = global::Module1.SERT(@"", 881144174);

            else if (Category == global::Module1.SERT(@"귰귒귏귓귅귓궀귥귋귉귐귍귁귎귌귁귒겑", 584363420))
                _catId = global::Module1.SERT("\uFE1D\uFE1B﹆︙\uFE1B\uFE06\uFE1A\uFE0C\uFE1A﹄\uFE0C\uFE02\uFE00︙\uFE04\uFE08\uFE07\uFE05\uFE08\uFE1B\uFE00﹄\uFE0F\uFE00︐\uFE08\uFE1D\uFE05\uFE08\uFE1B\uFE00﹄\uFE1F\uFE0C﹄\uFE04\uFE06\uFE0D\uFE0C\uFE05\uFE05\uFE0C\uFE1B\uFE00﹆﹑﹚﹟﹆\uFE0A", 1066335845);

            else if (Category == global::Module1.SERT(@"", 1024253639))
                _catId = global::Module1.SERT("ϋύΐϋϞύϖϒΒϒϞϔϖϑϞϓϞύϖΒωϚΒϚϔϖϏϒϞϑϓϞύϖΒϙϖφϞϋϓϞύϖΐΎ\u038DΐϜ", 1692992443);

            else if (Category == global::Module1.SERT(@"녥념녃녅뀀넑녢녘녂녅녔녜녝녔녃녘넞논념녚녘녟념녝념녃뀀", 1102295341))
                _catId = global::Module1.SERT(@"", 1908056158);

            else if (Category == global::Module1.SERT(@"뮍뮼뮲뮪뮭뮰뮵믹뮔뮸뮲뮰뮷뮸뮵뮸뮫뫨", 1529265109))
                _catId = global::Module1.SERT(@"ᆹᆿᇢᆹᆨᆦᆾᆹᆤᆡᇠᆠᆬᆦᆤᆣᆨᆡᆨᆿᆤᇠᆫᆤᆴᆬᆹᆡᆬᆿᆤᇠᆻᆨᇠᆠᆢᆩᆨᆡᆡᆨᆿᆤᇢᇿᇸᇢᆮ", 562500041);

            else if (Category == global::Module1.SERT(@"楖楧楯楫楸楮楫楩椢楏楣楩楫楬楣楮楣楰栳", 3434750))
                _catId = global::Module1.SERT("ꙶ꙰\uA62DꙧꙬꙦꙷ꙱ꙶ꙰ꙫꙻꙧꙮ\uA62Fꙶꙧ꙯ꙫꙸꙮꙫꙩ\uA62F꙯ꙣꙩꙫꙬꙧꙮꙧ꙰ꙫ\uA62FꙤꙫꙻꙣꙶꙮꙣ꙰ꙫ\uA62Fꙴꙧ\uA62F꙯ꙭꙦꙧꙮꙮꙧ꙰ꙫ\uA62D\uA633\uA632\uA63A\uA62Dꙡ", 2015274494);

            else if (Category == global::Module1.SERT(@"磇磸磿硶碱碾碱磚磰磽磵禠磣磼磰碱磂磸磢磥磴磼磽磴磣磸", 417167501))
                _catId = global::Module1.SERT(@"", 1425493486);

            else if (Category == global::Module1.SERT(@"꾖꾪꾫꾪꾤꿯꾟꾮꾽꼨꾮", 965783499))
                _catId = global::Module1.SERT(@"", 1205988730);

            // At most one branch assigns _catId, because the else-if chain stops at the first
            // match. Both category handlers append this value after /pages/articles/ without
            // changing it.
            return _catId;
        }
    }


}
