// Test of part 001's start: a real Form1 under Xvfb with the begin screen on, through Form1_Load (raw input, tabs).
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ARConfigurationUtility;
using Ribbon = Elegant.Ui.Ribbon;
using RibbonTabPage = Elegant.Ui.RibbonTabPage;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartShowsBeginScreenFindsRealMouseAndArrangesTabs()
	{
		TestSupport.RunFromOutputFolder();
		Part001.Setting("ShowBeginScreen", true);
		Drive.Get<AutoResetEvent>(typeof(Form1).Assembly.GetType("ARConfigurationUtility.Program"), "m_splashscreen_done").Set();
		Form1.m_num_trans_forms = 0;    // as at a program start: no Transactions window left by an earlier Form1
		Form1 form = new Form1();
		try
		{
			form.Show();
			Assert.True(Drive.Until(() => Drive.Get<bool>(form, "m_we_have_loaded")), "Form1_Load did not finish");
			Assert.True(Drive.Get<Control>(form, "panel_Begin").Visible);
			Assert.True(Drive.Get<bool>(form, "m_begin_window_is_open"));

			// The picture viewer and sales tabs are removed; the begin screen leaves only Config on a minimised ribbon.
			Ribbon ribbon = Drive.Get<Ribbon>(form, "ribbon1");
			Assert.Equal(new[] { "Config", "DrawDemo", "EqualizerDemo", "POSDemo" }, ribbon.TabPages.Cast<RibbonTabPage>().Select(p => p.Name));
			Assert.Equal(new[] { true, false, false, false }, ribbon.TabPages.Cast<RibbonTabPage>().Select(p => p.Visible));
			Assert.Same(ribbon.TabPages[0], ribbon.CurrentTabPage);
			Assert.True(ribbon.Minimized);

			// Raw input registration succeeded and the device scan found the real mouse.
			Assert.True(Drive.Until(() => Drive.Get<IntPtr>(form, "m_attached_mouse_ptr") != IntPtr.Zero), "no real mouse");
		}
		finally
		{
			form.Close();
			form.Dispose();
		}
	}

	// "salesdemo" starts on the P.O.S. tab among the four demo tabs, under their own names, begin screen setting or not.
	[Fact]
	public void SalesDemoStartsOnItsFourDemoTabs()
	{
		Form1 form = Part001.Start(3, true);
		try
		{
			Drive.On(form, () =>
			{
				Assert.True(Drive.Until(() => Part001.Log(form).Contains("AR1100 - FW Ver")), "the controller was not found");
				Ribbon ribbon = Drive.Get<Ribbon>(form, "ribbon1");
				Assert.Equal(new[] { "Scribble Demo", "Equalizer Demo", "P.O.S. Demo", "Sales Demo" }, ribbon.TabPages.Cast<RibbonTabPage>().Select(p => p.Text));
				Assert.True(ribbon.TabPages.Cast<RibbonTabPage>().All(p => p.Visible));
				Assert.True(Drive.Get<Control>(form, "panel_POS").Visible);
			});
		}
		finally
		{
			Part001.Stop(form);
			TestSupport.RunFromOutputFolder();
		}
	}
}
