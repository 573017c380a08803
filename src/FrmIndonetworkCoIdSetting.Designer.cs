namespace Obsalin
{
    public partial class FrmIndonetworkCoIdSetting : Sunny.UI.UIEditForm
    {
    }
}
