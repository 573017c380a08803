/*
 * Binds one account to the host: the constructor builds the work form first, since the template
 * form needs it, and each host call goes to that work form.
 */
using System.Threading.Tasks;
using Obsalin.Shared;

namespace Obsalin;

public class AppPlugin : IPlugin2
{
	public readonly Account Account;
	public readonly FrmDrabeTia FrmPlugin;
	public readonly FrmTemplate FrmTemplate;

	public AppPlugin(Account account, dynamic frmMenu)
	{
		Account = account;
		FrmPlugin = new FrmDrabeTia(account, frmMenu);
		FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
	}

	public string Name() => Account.Code + Module1.XorString("\uDCEA", 1670962375) + Account.Id;
	public FrmTemplate PluginForm() => FrmTemplate;
	/// <summary>
	/// Has no await, so the task completes once FrmPlugin.Start returns.
	/// </summary>
	public async Task Start() => FrmPlugin.Start();
	public void Stop() => FrmPlugin.Close();
	public void ResetCount() => FrmPlugin.ResetCount();
}
