using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Obsalin.Common.Core;
using Obsalin.Common.Control;
using Obsalin.Common.Control.Bases;
using Obsalin.Common.Core.CallBack;
using Obsalin.Common.Register;
using Obsalin.Common.UserSettingFile;
using Obsalin.Common.Utility;
using Obsalin.Shared;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {

        private string GetCategoryId(string Category)
        {

            var Id = "";
            switch (Category)
            {

                case string c when c == Module1.SERT("욢욋잼욂욓웃웎웃욢쟼욂옄웃쟓잼욏욆욎욆웃욮욂욈욊욍욂욏욂욑쟒", 1989723875):
                    Id = Module1.SERT("", 330053432);
                    break;
                case string c when c == Module1.SERT("", 292818831):
                    Id = Module1.SERT("", 1362727793);
                    break;
                case string c when c == Module1.SERT("筽筎筝筞筝笜筊筙笜筽筎筝篛笜筯筙筗筈篊筎節", 1489730364):
                    Id = Module1.SERT("", 1778770349);
                    break;
                case string c when c == Module1.SERT("歶歅樆歃歚歖欗此歞歄歃歒歚歛歒歅歞", 265579319):
                    Id = Module1.SERT("ﵾﵸﴥﵫﵸﵣﵾﵧﵫﴧﵹﵣﵹﵾﵯﵧﵦﵯﵸﵣﴧﵬﵣﵳﵫﵾﵦﵫﵸﵣﴧﵼﵯﴧﵩﵯﵹﵣﵾﵦﵯﵸﵣﴥﴸﴳﴸﴥﵩ", 307887370);
                    break;
                case string c when c == Module1.SERT("", 952245410):
                    Id = Module1.SERT("", 1440054497);
                    break;
                case string c when c == Module1.SERT("赺赙赋赓谉贘贗贘赵赙赌赚赙赙贘赵赙赓赑赖赝赔赝赊赑", 889031992):
                    Id = Module1.SERT("", 1079692698);
                    break;
                case string c when c == Module1.SERT("", 1545139364):
                    Id = Module1.SERT("", 1955774628);
                    break;
                case string c when c == Module1.SERT("", 295835443):
                    Id = Module1.SERT("ᔛᔝᕀᔍᔆᔃᔈᔆᔜᔎᔖᔎᔝᕂᔙᔊᕂᔛᔊᔄᔁᔀᔃᔀᔅᔆᔄᕂᔚᔝᔚᔁᔃᔊᔝᕀᕞᕛᕟᕀᔌ", 1854018927);
                    break;
                case string c when c == Module1.SERT("櫫櫉櫅檈檇檈櫻櫍櫚櫉櫅櫁櫃檈櫥櫉櫃櫁櫆櫉櫄櫉櫚殙", 1767860904):
                    Id = Module1.SERT("", 993017318);
                    break;
                case string c when c == Module1.SERT("", 74635855):
                    Id = Module1.SERT("", 800815858);
                    break;
                case string c when c == Module1.SERT("ԵԜԕԛԄԂԙԛՐԽԟԄԟԂԅ՟ԽԑԛԙԞԑԜԑԂс", 1907230064):
                    Id = Module1.SERT("", 836172138);
                    break;
                case string c when c == Module1.SERT("ᐊᐣᐪᐤᐻᐽᐦᐤᐣᐦᑯᐊᐣᑯᐎᐣᐪᐻᐣᐪᐽᐦ", 2013402191):
                    Id = Module1.SERT("", 721442558);
                    break;
                case string c when c == Module1.SERT("", 148191035):
                    Id = Module1.SERT("", 2063132423);
                    break;
                case string c when c == Module1.SERT("", 1702910087):
                    Id = Module1.SERT("", 1375317426);
                    break;
                case string c when c == Module1.SERT("짐짻짱쥩짦짡짧짼즵짘짴짾짼짻짴짹짴짧좤", 835438997):
                    Id = Module1.SERT("", 1024013880);
                    break;
                case string c when c == Module1.SERT("ﰞﰵﰿﲧﰨﰯﰩﰲﰢﰾﰷﱻﰖﰮﰯﰽﰺﰰﱻﰞﰰﰲﰫﰶﰺﰵﰷﰺﰩﵪ", 574291035):
                    Id = Module1.SERT("", 2085912509);
                    break;
                case string c when c == Module1.SERT("", 1834170725):
                    Id = Module1.SERT("", 1050488076);
                    break;
                case string c when c == Module1.SERT("쪬쪎쪅쪎쪇쫋쪪쪆쪊쨌쪇쯚쫋쪦쪊쪀쪂쪅쪊쪇쪊쪙", 176147179):
                    Id = Module1.SERT("⺊⺌⻑⺙⺛⺐⺛⺒⻓⺟⺓⺟⺝⺒⺗⻓⺕⺋⺒⺒⺟⺐⺗⺒⺟⺐⻓⺓⺟⺕⺗⺐⺟⺒⺟⺌⻑⻇⻏⻑⺝", 2045914878);
                    break;
                case string c when c == Module1.SERT("먜먾먩먲멻먟몭먵몧묄몧먶멻먏먾먨먲먨먷먾먩먲", 90356315):
                    Id = Module1.SERT("тфЙёѓфџЛђљјухућЛтѓхџхџЛѐџяїтњїфџЙЏЂЁЙѕ", 1010959414);
                    break;
                case string c when c == Module1.SERT("", 865855854):
                    Id = Module1.SERT("", 1705922822);
                    break;
                case string c when c == Module1.SERT("닃닪닸닿닪닥닮늫닎닠닢닻닦닪닥닧닪당뎺", 206484107):
                    Id = Module1.SERT("ఠద౻఼వధఠవ\u0C3Aఱ౹ఢఱ౹వహఱసఽభవఠ఼వ\u0C3Aఱ౹ఱిఽతహవ\u0C3Aసవదఽ౻ౡ౬ౣ౻ష", 1054477396);
                    break;
                case string c when c == Module1.SERT("拾拗拏拀拗拘拕掇拚掇拝", 614752950):
                    Id = Module1.SERT("⬡⬧⭺⬽⬴⬬⬣⬴⬻⬶⬼⬹⬼⬾⭸⬰⬾⬼⬥⬸⬴⬻⬹⬴⬧⬼⭸⬷⬠⬬⬠⬾⬷⬴⬦⭸⬣⬰⭸⬾⬠⬶⬠⬾⬷⬴⬦⭸⬽⬴⬬⬣⬴⬻⭸⬷⬴⬾⬼⬸⭺⭢⭤⭭⭺⬶", 1925786453);
                    break;
                case string c when c == Module1.SERT("", 1537392147):
                    Id = Module1.SERT("", 1198424528);
                    break;
                case string c when c == Module1.SERT("췷첎췍췛췞췉췞췋춟췉췚춟췺췓춟췾췓췚췋췓췚췍췖", 28036543):
                    Id = Module1.SERT("", 1266249988);
                    break;
                case string c when c == Module1.SERT("感慰怀感恁慰恎恎恛怏恢恎恄恆恁恎恃恎恝愞", 1523933231):
                    Id = Module1.SERT("", 30850106);
                    break;
                case string c when c == Module1.SERT("똢똘띚똟똆똊뙋똝똎뙋똸똄띴똞똟똆똊뙋똦똊똀똂똅똊똇똊똙띚", 1411626603):
                    Id = Module1.SERT("", 17339942);
                    break;
                case string c when c == Module1.SERT("", 500099760):
                    Id = Module1.SERT("", 849839978);
                    break;
                case string c when c == Module1.SERT("坪址坍坈坕坄圁坪坎坏坕坓坎坍圁坢坈坉址坛坍址坓嘐", 800413473):
                    Id = Module1.SERT("⽌⽊⼗⽓⽙⽔⽑⽌⽝⼕⽓⽗⽖⽌⽊⽗⽔⼕⽛⽑⽐⽙⽂⽔⽙⽊⽑⼕⽞⽑⽁⽙⽌⽔⽙⽊⽑⼕⽎⽝⼕⽕⽗⽜⽝⽔⽔⽝⽊⽑⼗⼌⼌⼁⼗⽛", 431828792);
                    break;
                case string c when c == Module1.SERT("", 488615622):
                    Id = Module1.SERT("㉧㉡㈼㉸㉲㉡㉲㉥㉲㉽㈾㉵㉺㉪㉲㉧㉿㉲㉡㉺㈾㉥㉶㈾㉾㉼㉷㉶㉿㉿㉶㉡㉺㈼㈪㈥㈡㈼㉰", 673329683);
                    break;
                case string c when c == Module1.SERT("", 1768009276):
                    Id = Module1.SERT("⩩⩯⨲⩶⩲⩰⩭⩱⩸⨰⩩⩸⩮⩴⩮⨰⩻⩼⩿⩯⩴⩶⩼⨰⩼⩩⩲⩱⩤⩸⨰⩫⩸⨰⩨⩯⩸⩩⩴⩰⨰⩵⩼⩩⩩⩴⨰⩻⩴⩤⩼⩩⩱⩼⩯⩴⨲⨪⨭⨤⨲⩾", 1692871197);
                    break;
                case string c when c == Module1.SERT("", 1232859210):
                    Id = Module1.SERT("", 372462688);
                    break;
                case string c when c == Module1.SERT("ｂ｡､ｧｽｺｧ･ＮｸｫＮ｀ｯ･｢ｧｷｫＮｈｧｼ｣ｯ｢ｯｼ︿", 224722702):
                    Id = Module1.SERT("", 1530218088);
                    break;
                case string c when c == Module1.SERT("", 2018748970):
                    Id = Module1.SERT("", 1821601888);
                    break;
                case string c when c == Module1.SERT("", 1818351130):
                    Id = Module1.SERT("", 1369564174);
                    break;
                case string c when c == Module1.SERT("", 249689495):
                    Id = Module1.SERT("", 392035043);
                    break;
                case string c when c == Module1.SERT("鳍鳱鳼鳮鳩鳴鳶鲽鳫鳸鲽鳍鳋鳞鲽鳐鳼鳶鳴鳳鳼鳱鳼鳯鶬", 1400872093):
                    Id = Module1.SERT("", 287169552);
                    break;
                case string c when c == Module1.SERT("妭妓夋妐妜妉妔妖姝妰妜妖妔妓妜妑妜妏", 1441094141):
                    Id = Module1.SERT("ꭌꭊ\uAB17ꭈꭖꭗꭕꭙꭌꭑꭓꬕꭓꭗꭕꭈꭊꭝꭋꭗꭊꬕꭈꭑꭋꭌꭗꭖꬕꭎꭙꭔꭞꬕꭞꭑꭁꭙꭌꭔꭙꭊꭑꬕꭎꭝꬕꭕꭗꭜꭝꭔꭔꭝꭊꭑ\uAB17ꬊꬋ\uAB08\uAB17꭛", 185641784);
                    break;
                case string c when c == Module1.SERT("菜菾菣菿菩菿莬菉菧菥菼菡菭菢菠菭菾芽", 443384716):
                    Id = Module1.SERT("", 1274696067);
                    break;
                case string c when c == Module1.SERT("쭃쭶쭥쨦쭺쬷쭚쭶쭼쭾쭹쭶쭻쭶쭥쨦", 973458199):
                    Id = Module1.SERT("", 1895316917);
                    break;
                case string c when c == Module1.SERT("", 1653754219):
                    Id = Module1.SERT("", 831160424);
                    break;
                case string c when c == Module1.SERT("赇赶赸赠赧赺赿贳赞赲赸赺赽赲赿赲赡谢", 1175293203):
                    Id = Module1.SERT("ᗌᗊᖗᗌᗝᗓᗋᗌᗑᗔᖕᗕᗙᗓᗑᗖᗝᗔᗝᗊᗑᖕᗞᗑᗁᗙᗌᗔᗙᗊᗑᖕᗎᗝᖕᗕᗗᗜᗝᗔᗔᗝᗊᗑᖗᖊᖍᖗᗛ", 77141432);
                    break;
                case string c when c == Module1.SERT("赣赒赚赞赍赛赞赜贗赺赖赜赞赙赖赛赖赅谆", 1684770103):
                    Id = Module1.SERT("", 1269208466);
                    break;
                case string c when c == Module1.SERT("", 1860901549):
                    Id = Module1.SERT("", 763290480);
                    break;
                case string c when c == Module1.SERT("ㅋㅷㅶㅷㅹㄲㅂㅳㅠㇵㅳ", 263598354):
                    Id = Module1.SERT("", 42514702);
                    break;

            }
            return Id;
        }
    }
}
