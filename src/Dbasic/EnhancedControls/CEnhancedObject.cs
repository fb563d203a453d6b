using System;
using System.Collections;
using System.Reflection;
using System.Threading;

namespace Dbasic.EnhancedControls {
	/// <summary>
	/// The program's controls and library objects by name.
	/// </summary>
	public class CHtControls : Hashtable {
	}

	public class CCompareNumbers {
	}

	/// <summary>
	/// An enhanced control hooks its own .NET events to the program's subs.
	/// </summary>
	public interface IEnhancedControl {
		void AddRunTimeEvent(string eventName, string subName);
	}

	/// <summary>
	/// Finds controls by name and hooks .NET events to the subs in b4p.htSubs.
	/// </summary>
	public class CEnhancedObject {
		public Hashtable htShemotAzamim = new Hashtable();
		b4p b4p;

		/// <summary>
		/// Puts the scale factors into the thread's named data slots, where the libraries'
		/// constructors read them.
		/// </summary>
		public CEnhancedObject(b4p b4p) {
			this.b4p = b4p;
			Thread.SetData(Thread.GetNamedDataSlot("scaleX"), b4p.scaleX);
			Thread.SetData(Thread.GetNamedDataSlot("scaleY"), b4p.scaleY);
			Thread.SetData(Thread.GetNamedDataSlot("fixX"), b4p.fixX);
			Thread.SetData(Thread.GetNamedDataSlot("fixY"), b4p.fixY);
		}
		/// <summary>
		/// A name is looked up in htControls as "__module_name" in lower case; anything else is
		/// already the control and comes back as it is.
		/// </summary>
		public object GetControlStringOrRef(string module, object nameOrRef) {
			if (nameOrRef is string) { return b4p.htControls[("__" + module + "_" + nameOrRef).ToLower(b4p.cul)]; }
			return nameOrRef;
		}
		/// <summary>
		/// Hooks the control's Click to its "_click" sub and its FormClosed to its "_close" sub,
		/// where htSubs holds such a sub.
		/// </summary>
		public void AddEvents(IEnhancedControl control, string name) {
			if (b4p.htSubs.Contains(name + "_click")) { control.AddRunTimeEvent("Click", name + "_click"); }
			if (b4p.htSubs.Contains(name + "_close")) { control.AddRunTimeEvent("FormClosed", name + "_close"); }
		}
		/// <summary>
		/// Hooks the .NET event eventName of obj so that it runs the sub subName.
		/// </summary>
		public void AddRunTimeEvent(object obj, string name, string eventName, string subName) {
			b4p.del0 sub = (b4p.del0)b4p.htSubs[subName];
			EventHandler handler = delegate(object sender, EventArgs e) { sub(); };
			EventInfo info = obj.GetType().GetEvent(eventName);
			info.AddEventHandler(obj, Delegate.CreateDelegate(info.EventHandlerType, handler.Target, handler.Method));
		}
	}
}
