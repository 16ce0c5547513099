/*
 * Shows a topmost progress window with no control box for a moment-curvature or pushover solve. It
 * has a step bar and, for pushover only, a second section bar. The constructor sets the title, the
 * window height and the bar maxima. The caller then reports progress through updStep and updSec.
 * Each of these relabels its bar, sets the bar's value and repaints at once.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Drawing;

namespace Phaethon
{
	public class F_SolvProgress : Form
	{
		private Label lblSection;
		private Label lblStep;
		private ProgressBar prbSection;
		private ProgressBar prbStep;
		private Container components;

		public F_SolvProgress(bool pushover, int nSteps, int nSecs)
		{
			InitializeComponent();
			lblSection.Visible = pushover;
			prbSection.Visible = pushover;
			string text;
			if (pushover)
			{
				text = "Phaethon Pushover Solution Progress";
			}
			else
			{
				text = "Phaethon Moment-Curvature Solution Progress";
			}
			base.Text = text;
			int height;
			// The shorter height cuts off the area below the step bar where the hidden section
			// label and bar sit.
			if (!pushover)
			{
				height = 112;
			}
			else
			{
				height = 173;
			}
			base.Height = height;
			checked
			{
				lblStep.Text = "Step 0/" + Convert.ToString(nSteps);
				prbStep.Maximum = nSteps;
				if (!pushover)
				{
					return;
				}
				lblSection.Text = "Section 0/" + Convert.ToString(nSecs);
				prbSection.Maximum = nSecs;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					Container container = components;
					if (container != null)
					{
						container.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private void InitializeComponent()
		{
            this.lblSection = new System.Windows.Forms.Label();
            this.lblStep = new System.Windows.Forms.Label();
            this.prbSection = new System.Windows.Forms.ProgressBar();
            this.prbStep = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblSection.Location = new System.Drawing.Point(15, 83);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(68, 15);
            this.lblSection.TabIndex = 7;
            this.lblSection.Text = "Section 0/n";
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblStep.Location = new System.Drawing.Point(15, 19);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(52, 15);
            this.lblStep.TabIndex = 6;
            this.lblStep.Text = "Step 0/n";
            // 
            // prbSection
            // 
            this.prbSection.Location = new System.Drawing.Point(17, 101);
            this.prbSection.Name = "prbSection";
            this.prbSection.Size = new System.Drawing.Size(350, 23);
            this.prbSection.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prbSection.TabIndex = 5;
            this.prbSection.Value = 1;
            // 
            // prbStep
            // 
            this.prbStep.Location = new System.Drawing.Point(17, 37);
            this.prbStep.Name = "prbStep";
            this.prbStep.Size = new System.Drawing.Size(350, 23);
            this.prbStep.Step = 1;
            this.prbStep.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prbStep.TabIndex = 4;
            this.prbStep.Value = 60;
            // 
            // F_SolvProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 144);
            this.ControlBox = false;
            this.Controls.Add(this.lblSection);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.prbSection);
            this.Controls.Add(this.prbStep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_SolvProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Phaethon Pushover Solution Progress";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		public void updStep(int iStep)
		{
			checked
			{
				lblStep.Text = "Step " + Convert.ToString(iStep) + "/" + Convert.ToString(prbStep.Maximum);
				Refresh();
				// Setting the value one above iStep and then back down makes the bar show iStep at
				// once, because the native control animates increases but draws decreases
				// immediately. Maximum is raised briefly when iStep + 1 exceeds it, since a Value
				// above Maximum throws: with Maximum 10 and iStep 10, it sets Maximum 11, Value
				// 11, Maximum 10, then Value 10.
				int next = iStep + 1;
				if (next > prbStep.Maximum)
				{
					int maximum = prbStep.Maximum;
					prbStep.Maximum = next;
					prbStep.Value = next;
					prbStep.Maximum = maximum;
				}
				else
				{
					prbStep.Value = next;
				}
				prbStep.Value = iStep;
				Refresh();
				// UpdateWindow paints the window now instead of waiting for the message loop.
				NativeMethods.UpdateWindow(base.Handle);
			}
		}

		public void updSec(int iSec)
		{
			checked
			{
				lblSection.Text = "Section " + Convert.ToString(iSec) + "/" + Convert.ToString(prbSection.Maximum);
				Refresh();
				// This is the same one-above-then-back sequence as in updStep, applied to the
				// section bar.
				int next = iSec + 1;
				if (next > prbSection.Maximum)
				{
					int maximum = prbSection.Maximum;
					prbSection.Maximum = next;
					prbSection.Value = next;
					prbSection.Maximum = maximum;
				}
				else
				{
					prbSection.Value = next;
				}
				prbSection.Value = iSec;
				Refresh();
				NativeMethods.UpdateWindow(base.Handle);
			}
		}

		private static class NativeMethods
		{
			[DllImport("user32.dll")]
			[return: MarshalAs(UnmanagedType.Bool)]
			public static extern bool UpdateWindow(IntPtr hWnd);
		}
	}
}
