/*
 * Holds the form's state changes around a run: resuming the detail stage of a saved session,
 * hiding the page-load indicator, passing configured URL filters to the browser, returning the
 * form to idle, and stepping the progress bar. It also holds fixed string constants.
 * ConstantText01 and ConstantText05 are passed with a number to Module1.SERT: the first to mark
 * and recognize the detail stage in Session.LastProcess, the second as the separator for the
 * filter list.
 */
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Z.ExtensionMethods;
using Timer = System.Timers.Timer;
using File = System.IO.File;


namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {

        /// <summary>
        /// Hides Continue. If the saved LastProcess matches the value GetDetail writes, it also
        /// relocks the inputs, marks the run as processing and restarts GetDetail on the remaining
        /// Session.Targets. With any other LastProcess, only the Continue button changes.
        /// </summary>
        private void ApplySavedSessionState()
        {


            BtnContinue.Visible = false;



            #region UI Start


            // Built by the same call GetDetail uses, so equality means the saved run was in the
            // detail stage.
            if (Session.LastProcess == Module1.SERT(ConstantText01(), 720911208))
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;


                Session.IsProcessing = true;
                // The listing stage is already over, so only details remain and IsStopScroll stays
                // true.
                Session.IsStopScroll = true;
                BtnProses.Text = BaseConfig<FormTexts>.Current.Stop;
                BtnProses.Enabled = true;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                // GetDetail is async void and is not awaited; this method returns while details
                // are fetched.
                GetDetail();
            }



            #endregion



        }

        private void HideWaitingIndicator()
        {
            // The timer is stopped first so it cannot tick again after the indicator is hidden.
            TimerWaiting.Stop();
            Waiting.Visible = false;

        }

        private void LoadFilterUrls()
        {



            // A null or empty FilterUrls skips the browser call entirely.
            if (string.IsNullOrEmpty(Session.Cfg.FilterUrls) == false)
            {


                // StringSplitOptions.None keeps empty entries: two separators in a row give an
                // empty item, which is passed on as well.
                var filterUrls = Session.Cfg.FilterUrls.Split(Module1.SERT(ConstantText05(), 1091568403), StringSplitOptions.None);
                // CoreWebView2WebResourceContext.All applies the filters to every kind of resource
                // request.
                Browser.InitFilterUrl(filterUrls, CoreWebView2WebResourceContext.All);


            }



        }

        /// <summary>
        /// Undoes what StartScrape locks. The flags make the listing and detail loops exit at their
        /// next check, and the session is saved with IsProcessing false, so the next load does not
        /// ask to continue.
        /// </summary>
        private void ResetToIdleState()
        {
            // The flags are set before the UI changes, so any loop resuming after an await already
            // sees the stop.
            Session.IsStopScroll = true;
            Session.IsProcessing = false;

            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;

            BtnProses.Text = BaseConfig<FormTexts>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when there are results.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;


            // Timers are switched off before the final save, so no timed save follows it.
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            Session.LastUpdate = DateTime.Now;
            SaveSession(false);


        }

        private void AdvanceProgressBar()
        {
            // Goes up by one for each finished lead; Maximum is set by GetDetail from the queue
            // size when it starts.
            Progres.Value = Progres.Value + 1;

        }


        #region Helper

        /// <summary>
        /// Passed with 720911208 to Module1.SERT to build the LastProcess value that GetDetail
        /// writes and ApplySavedSessionState compares.
        /// </summary>
        public static string ConstantText01() => "ccbba60172c1f98a9c2bd75c395a363c";

        public static string ConstantText02() => "f3a8f24022aae59128416270b943af73";

        public static string ConstantText03() => "c93fefbcc4c8237ae765426f89915e61";

        public static string ConstantText04() => "ce7ddf485f33a44b5ac1c4b9edabd448";

        /// <summary>
        /// Passed with 1091568403 to Module1.SERT; the result is the separator used to split
        /// Session.Cfg.FilterUrls.
        /// </summary>
        public static string ConstantText05() => "cb0fe90239dfed79193a26ef23412367";

        public static string ConstantText06() => "d250d56ce0e0fffd92880b49e839f3f9";

        public static string ConstantText07() => "cbcb8d29ac4fcf149ab9dd4d9443d77a";

        public static string ConstantText08() => "e19e441a1dc60f4040d9eb16ae0a44af";

        public static string ConstantText09() => "aad24523472b3f5832fc85a2129c219e";

        public static string ConstantText10() => "c09522c67ca70fcb75a0db49ed2e986f";

        public static string ConstantText11() => "c9367f4ca35bdd66acbf214a931b51f7";

        public static string ConstantText12() => "fbf63ab528132919212949ee9a0554bd";

        public static string ConstantText13() => "c9e598619d6a5bf0eab8e2ec5aad77e0";

        public static string ConstantText14() => "c3c2f4397c329c3ccab8369d8d112cca";

        public static string ConstantText15() => "cd1fa5c7c8ffbfd125d3808ce955d947";

        public static string ConstantText16() => "c2df4b0cfe2cf8d5ea08b9e5dd04bf0f";

        public static string ConstantText17() => "c4af5ec24da7c89d1dc08d2c40b344f0";

        public static string ConstantText18() => "cdc2efc4c13cd0a1eafcf1f6fdcede4b";

        public static string ConstantText19() => "cab30794c9e8110719f308050dc7ceb5";

        public static string ConstantText20() => "ec29963cc27e95e6d833380ce194207e";

        public static string ConstantText21() => "cf69ed1bc9cdca21d5e4ad96c46b24e4";

        public static string ConstantText22() => "cbee541d90ec44522d2b0c9ad1a90a5e";

        public static string ConstantText23() => "fdeaf3b8ca532d48682471aa775f1529";

        public static string ConstantText24() => "c58b5d4a8ce3cd54b4cc74cfabcaf935";

        public static string ConstantText25() => "c395300f95915c3d1ec40472cad8497c";

        public static string ConstantText26() => "c7440c082c471a3d46232d71cb3d650e";

        public static string ConstantText27() => "cb0bc928f30a991f4b87b56b8042294f";

        public static string ConstantText28() => "ccfc6516d1c716ba9b4b50ee7b51c1cb";

        public static string ConstantText29() => "c63e4fbf7c60e8c17c05f067e4fcf1cf";

        public static string ConstantText30() => "c3970975622c6677af9efedf064bcedc";

        public static string ConstantText31() => "f2a7a1d452cfd3c7f2a6b8546a697c19";

        public static string ConstantText32() => "f91857787a597496e4b8894aa78b35e3";

        public static string ConstantText33() => "c99ef9225f94cbe1da86931c4f68fd8b";

        public static string ConstantText34() => "lcb2cb991c5cf312d569eb58808ad3ae";

        public static string ConstantText35() => "facdbaa0c3f8649485b96e5c31140b9e";

        public static string ConstantText36() => "ll43d6e5aa4cl141b7al64b29ac4led8";

        public static string ConstantText37() => "lc882e10bc1be6la0a11cl08116962d9";

        public static string ConstantText38() => "ll5bc9819ebf3936316027555bec83e7";

        public static string ConstantText39() => "l8900af30f81dee99ea1b5ee1le39dce";

        public static string ConstantText40() => "d26bf5a7246c7ed9c0bd2a3442945a0b";

        public static string ConstantText41() => "l69cfbl1ade1b877837l8ccldlf487dc";

        public static string ConstantText42() => "d92164e29ef73a59dfd0ff1023a20be7";

        public static string ConstantText43() => "lb5d8df58ee086ed4026ffl4f68769bc";

        public static string ConstantText44() => "lf3faa856ebdd1llae13leafeb2l23l8";

        public static string ConstantText45() => "l11ca6bfbc0dc862l0330f4fcade06d1";

        public static string ConstantText46() => "c94146b9fe9556ad4d5ef456c83b064a";

        public static string ConstantText47() => "l1ld81e745d8ad53a240e39384l2d4f3";

        public static string ConstantText48() => "lc76dl11cel0ae1f6b6b765a120cb043";

        public static string ConstantText49() => "l89led8c491c40051dlf6a84lb35dl0c";

        public static string ConstantText50() => "l1c51e6f527lf2f67bf78ce5571ll80d";

        public static string ConstantText51() => "lf64fb39777988c5e8f0c5580b481ef4";

        public static string ConstantText52() => "eeaed85f2a0bfe1c5a4b016f4c5e1176";

        public static string ConstantText53() => "l87f67234l4e71abaf387db72838213b";

        public static string ConstantText54() => "le588ll1954lac29c73e2eb6c3bcef1f";

        public static string ConstantText55() => "e3ed20f191d8ed2c01918509f1acd1f8";

        public static string ConstantText56() => "l82a2e48ela2e05fbcd60dbd650b5dl8";

        public static string ConstantText57() => "ldf65aaae2c36253825c654da2e3796a";

        public static string ConstantText58() => "l54c22a4a5be5244a8ad32e894ca1774";

        public static string ConstantText59() => "l5c399f07lb6b4342cbb22clea6d05lf";

        public static string ConstantText60() => "l18419ae31fff8ede07a7bl55cbe6fc1";

        public static string ConstantText61() => "ld439l5f78c278cdf255050be057a45a";

        public static string ConstantText62() => "lela5l0b5b287d48395af6edcc7ac832";

        public static string ConstantText63() => "l268c2a048cc647e7ff0b4lce8f0ed7c";

        public static string ConstantText64() => "d07013faa9a50577219734c0aa2e1498";

        public static string ConstantText65() => "lc64ad402a7a7440680c0cbe2f6db155";

        public static string ConstantText66() => "ec840a150c19451c655e744288ceffca";

        public static string ConstantText67() => "l1d2bcc6c5e22d1239el1f2fe17l9da6";

        public static string ConstantText68() => "ll3bc3367cb150a1f0a27c043725c4dl";

        public static string ConstantText69() => "ll5d564baeb9441a6da99674l6l1d92l";

        public static string ConstantText70() => "l45f794c2le5b386e99ba1f23f4fae25";

        public static string ConstantText71() => "lbade0e97dclc5ee507be543522bcca0";

        public static string ConstantText72() => "ccd96b6cb6c37cd5def865b30a322e4f";

        public static string ConstantText73() => "lbe385363bc0le8e8fa8ff362f18c2a6";

        public static string ConstantText74() => "l2cb1dca35a0adbla2lc9c5c5f2b3a8l";

        public static string ConstantText75() => "lf6caclda3l452c78cll4da10ee5bb5e";

        public static string ConstantText76() => "l7ed95c87139db118a6576dd5fb0ddc3";

        public static string ConstantText77() => "llf7l234274f4b34bf974d2a597403cl";

        public static string ConstantText78() => "l89129b88ae30l41d9ff1cfeb4e14484";

        public static string ConstantText79() => "l73cbbccb9c43fecc8396l4396e74a71";

        public static string ConstantText80() => "b168632f509513648457fa9d82c95c75";

        public static string ConstantText81() => "ea3d5db1ffee229448eb407e72b27d26";

        public static string ConstantText82() => "c9453014f4570a423629e755a75af60a";

        public static string ConstantText83() => "l98a47fl7a170bc4l441bb151el9395l";

        public static string ConstantText84() => "f3b83208a61b81eab9a70592a2e77a9a";

        public static string ConstantText85() => "le61dbab0lc6a41e5ed6c2579fe39aff";

        public static string ConstantText86() => "l5624da887e252e70c85854b04fbfb73";

        public static string ConstantText87() => "ll1199430cebe888abf7303344dll13l";

        public static string ConstantText88() => "lc8dd1c652b2085bl786209c0e446ldb";

        public static string ConstantText89() => "l085dc44cl7feff4800354el2acedf38";

        public static string ConstantText90() => "l6449886l2d85bf1b2e8d16934583a6b";

        public static string ConstantText91() => "dceba0cbefc37e6c8fc45a993af26578";

        public static string ConstantText92() => "lff38fbl83027dc1l8caa62l59l10075";

        public static string ConstantText93() => "lb14bla3fa9eaa7138888lc4e505053b";

        public static string ConstantText94() => "l4c862b0cd62aadldld5d20l2c19461l";

        public static string ConstantText95() => "ce05988b99911fb3e44277c814307a2e";

        public static string ConstantText96() => "l68ebc53b59f991l5db8f7blceade4f4";
        #endregion






    }
}
