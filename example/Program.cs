/*
 * Command-line driver that picks a dialog by its first argument and shows it. The about and layers
 * dialogs open modally, and the layers dialog gets its areas parsed from the remaining arguments
 * and prints the edited areas only when closed with OK. The progress dialog opens modelessly while
 * a nested loop reports sections, then the step. Main never starts a message loop, so work pumps
 * messages itself.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Phaethon
{
	/// <summary>
	/// Opens each dialog as the main program would:
	/// Example about | layers A1 A2 … | pushover NSTEPS NSECS | moment NSTEPS
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			checked
			{
				switch (args[0])
				{
					case "about":
						using (f_about about = new f_about())
						{
							about.ShowDialog();
						}
						break;
					case "layers":
						double[] areas = new double[args.Length - 1];
						for (int i = 0; i < areas.Length; i++)
						{
							areas[i] = Convert.ToDouble(args[i + 1]);
						}
						using (F_LongReinf layers = new F_LongReinf(areas))
						{
							if (layers.ShowDialog() == DialogResult.OK)
							{
								foreach (double area in layers.getAreas())
								{
									Console.WriteLine(Convert.ToString(area));
								}
							}
						}
						break;
					case "pushover":
					case "moment":
						bool pushover = args[0] == "pushover";
						int nSteps = Convert.ToInt32(args[1]);
						// Moment runs pass nSecs as 0, so the inner section loop never runs and
						// only steps are reported, e.g. "moment 3" gives three step updates.
						int nSecs = pushover ? Convert.ToInt32(args[2]) : 0;
						using (F_SolvProgress progress = new F_SolvProgress(pushover, nSteps, nSecs))
						{
							progress.Show();
							for (int iStep = 1; iStep <= nSteps; iStep++)
							{
								for (int iSec = 1; iSec <= nSecs; iSec++)
								{
									progress.updSec(iSec);
									work();
								}
								progress.updStep(iStep);
								work();
							}
							progress.Close();
						}
						break;
				}
			}
		}

		// Stands for the solver's work on one step or section.
		private static void work()
		{
			// Without this the modeless progress form would not repaint between updates, since
			// nothing else processes its messages.
			Application.DoEvents();
			Thread.Sleep(200);
		}
	}
}
