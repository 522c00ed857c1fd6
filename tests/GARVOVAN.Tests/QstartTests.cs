using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Qstart;
using Xunit;

namespace GARVOVAN.Tests
{
	public class QstartTests
	{
		[Fact]
		public void MonitorPanelOffersTheConnectionsOfTheChosenSeries()
		{
			using (Form form = new Form())
			{
				MonitorConfiguration monitor = new MonitorConfiguration();
				form.Controls.Add(monitor);
				form.Show();
				Assert.Equal((int)MonitorType.TritonPlus, monitor.Series);
				Assert.Equal(300, monitor.SampleRate);

				monitor.Series = (int)MonitorType.Echo;
				monitor.Connect = ConnectionType.Ftp;
				Assert.Equal(ConnectionType.Ftp, monitor.Connect);

				monitor.Series = (int)MonitorType.TritonPlus;
				monitor.Connect = ConnectionType.Ftp;
				Assert.NotEqual(ConnectionType.Ftp, monitor.Connect);
				monitor.Connect = ConnectionType.Ethernet;
				Assert.Equal(ConnectionType.Ethernet, monitor.Connect);
			}
		}
	}
}
