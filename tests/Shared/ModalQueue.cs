// The driver of the modal dialogs of the rule wizard tests (disclaimers, rules), shared by them
// (linked into each): answers queued in order for whatever dialog opens next, every dialog kept,
// and the inputs of the wizard's steps.
using System;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Shared.Tests
{
	public delegate void ModalAnswer(Form form);

	/// <summary>
	/// Answers the modal dialogs the code opens, in order, with the answers queued; a dialog with
	/// no answer left is cancelled. Every dialog's type, caption and texts are kept.
	/// </summary>
	public class ModalQueue : IDisposable
	{
		public readonly ArrayList Shown = new ArrayList();
		private readonly Queue g_answers = new Queue();
		private readonly ArrayList g_handled = new ArrayList();
		private readonly Timer g_timer = new Timer();

		public ModalQueue()
		{
			g_timer.Interval = 200;
			g_timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (!form.Modal || g_handled.Contains(form))
						continue;
					g_handled.Add(form);
					Shown.Add(form.GetType().Name + ": " + form.Text + ": " + Modals.Texts(form));
					ModalAnswer answer = g_answers.Count > 0 ? (ModalAnswer)g_answers.Dequeue() : delegate(Form f) { f.DialogResult = DialogResult.Cancel; f.Close(); };
					// Answered after this tick, so an answer may open a dialog of its own.
					form.BeginInvoke(new MethodInvoker(delegate
					{
						try
						{
							answer(form);
							// a dialog its answer left open (its input refused) is cancelled
							if (form.Visible)
							{
								Shown.Add("left open: " + form.GetType().Name);
								form.DialogResult = DialogResult.Cancel;
								form.Close();
							}
						}
						catch (Exception e)
						{
							// a failed answer is recorded and its dialog closed, so no test hangs
							Shown.Add("answer failed: " + e);
							form.Close();
						}
					}));
				}
			};
			g_timer.Start();
		}

		public void Answer(ModalAnswer answer)
		{
			g_answers.Enqueue(answer);
		}

		/// <summary>Closes the next dialog (a message box) with this result.</summary>
		public void Answer(DialogResult result)
		{
			Answer(delegate(Form f) { f.DialogResult = result; f.Close(); });
		}

		public int Pending
		{
			get { return g_answers.Count; }
		}

		public void Dispose()
		{
			g_timer.Stop();
			g_timer.Dispose();
		}
	}

	public delegate void StepFill(BaseUCWizard step);

	public class WizardInput
	{
		public readonly string Step;
		private readonly StepFill g_fill;

		public WizardInput(string step, StepFill fill)
		{
			Step = step;
			g_fill = fill;
		}

		public void Fill(BaseUCWizard step)
		{
			if (g_fill != null)
				g_fill(step);
		}
	}
}
