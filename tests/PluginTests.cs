/*
 * Checks that the plug-in's name joins the account code and id, that its form sits inside the
 * plug-in form, and that ResetCount zeroes the new-message count.
 */
using Xunit;

namespace Tests
{
    public class PluginTests
    {
        [Fact]
        public void HostJoinsThePlugin()
        {
            using var host = new Host();
            host.Browser();
            var separator = unchecked((char)('\uDCEA' ^ 1670962375)).ToString();
            Assert.Equal(host.Account.Code + separator + host.Account.Id, host.Ui(() => host.Plugin.Name()));
            Assert.True(host.Ui(() => host.Plugin.PluginForm().Controls.Contains(host.Form)));
            host.Ui(() => { host.Form.CountNewMessage = 3; host.Plugin.ResetCount(); });
            Assert.Equal(0, host.Form.CountNewMessage);
        }
    }
}
