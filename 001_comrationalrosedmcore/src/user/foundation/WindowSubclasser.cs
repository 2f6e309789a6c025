using System;
using System.Runtime.InteropServices;

namespace com.rational.rose.dm.core.user.foundation
{
	
	/// <summary>
	/// Hooks a window procedure through GWL_WNDPROC and keeps all instances in a static doubly
	/// linked list, so that unhooking in any order can still repair the chain.
	/// </summary>
	internal class WindowSubclasser
	{
		private int m_windowProc;
		private int m_prevWindowProc;
		private int m_hWndToSubclass;
		private bool m_dead = false;
		private WindowSubclasser m_prevSubclasser;
		private WindowSubclasser m_nextSubclasser;
		
		private delegate int WndProcCallback(int hWnd, int message, int wParam, int lParam);
		
		// Static variable to store a linked list of subclassers.
		private static WindowSubclasser s_subclassers;
		
		public WindowSubclasser(int hWndToSubclass)
		{
			m_hWndToSubclass = hWndToSubclass;
			
			/****
			* In .NET clients, the method used to subclass a window must be
			* called before the creation of any thread that makes calls.
			* Creating a new thread before subclassing may cause unexpected
			* behaviour.
			*
			* Make sure to change ReqMgrMenu_VB.ReqManager to
			* *not* create a new thread if you try to change the
			* following code.
			*
			* ***/
			//
			// This is some goofiness required to get this to run
			// on NT and Digital Unix.  We have a static instance
			// representing the original subclass procedure for the
			// window class.
			//
			
			//
			// Serialize access to s_subclassers.
			//
			lock(typeof(WindowSubclasser))
			{
				// The first instance creates a sentinel node that records the window's original
				// procedure; it is the list head that later nodes link back to.
				if (s_subclassers == null)
				{
					s_subclassers = new WindowSubclasser();
					int windowProc = Win32Api.User32.GetWindowLong(hWndToSubclass, Win32Api.GWL_WNDPROC);
					
					s_subclassers.m_windowProc = windowProc;
					s_subclassers.m_prevWindowProc = windowProc;
				}
			}
			
			//
			// Serialize access to s_subclassers and m_nextSubclasser.
			//
			lock(typeof(WindowSubclasser))
			{
                // The callback delegate is held by a handle so it stays alive while its function
                // pointer is installed as the window procedure; the handle is never freed here.
                WndProcCallback callbackDelegate = new WndProcCallback(new WndProc(this).callback);
                GCHandle gch = GCHandle.Alloc(callbackDelegate);
                IntPtr addressOfWndProcStruct = Marshal.GetFunctionPointerForDelegate(callbackDelegate);

				//
				// Get the address of our callback object.
				//
                int addr = addressOfWndProcStruct.ToInt32();
                m_windowProc = addr;
				
				//
				// Get the current window procedure for our window.
				//
				m_prevWindowProc = Win32Api.User32.GetWindowLong(hWndToSubclass, Win32Api.GWL_WNDPROC);
				
				//
				// Add this subclasser to the list.
				//
				m_prevSubclasser = s_subclassers;
				// The current tail is linked before the new procedure is installed, so the list
				// and the window stay consistent under the lock.
				s_subclassers.m_nextSubclasser = this;
				
				//
				// Hook us in.
				//
				Win32Api.User32.SetWindowLong(hWndToSubclass, Win32Api.GWL_WNDPROC, addr);
				s_subclassers = this;
			}
		}
		
		/// <summary>
		/// Idempotent: the m_dead flag lets only the first call, whether from WM_CLOSE or the
		/// finalizer, touch the chain.
		/// </summary>
		public virtual void  unhook()
		{
			bool wasDead;
			lock(this)
			{
				wasDead = m_dead;
				m_dead = true;
			}
			
			if (!wasDead)
			{
				//
				// Now unhook this guy if no one else is chained.
				//
				//
				// Serialize access so we ensure only
				// one instance of this class ever accesses
				// m_windowProc in a chained subclasser.
				//
				lock(typeof(WindowSubclasser))
				{
					// As the newest hook, the previous procedure is restored only if nothing else
					// has replaced this one on the window since.
					if (m_nextSubclasser == null)
					{
						//
						// Unhook ourselves from the window if we're
						// the last subclasser since nobody would
						// be referring to us anymore.
						//
						if (m_windowProc == Win32Api.User32.GetWindowLong(m_hWndToSubclass, Win32Api.GWL_WNDPROC))
						{
							Win32Api.User32.SetWindowLong(m_hWndToSubclass, Win32Api.GWL_WNDPROC, m_prevWindowProc);
							
							//
							// Remove ourselves from the chain.
							//
							removeFromChain();
						}
					}
						//
						// Remove ourselves from the chain so callbacks
						// will be chained together correctly.
						//
					else if (m_nextSubclasser.m_prevWindowProc == m_windowProc)
						//
						// check if there's another subclasser that's in the chain after us.
						removeFromChain();
				}
			}
		}
		
		//
		// Use this class as a delegate.
		//
		public class WndProc
		{
			private void  InitBlock(WindowSubclasser enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private WindowSubclasser enclosingInstance;
			public WindowSubclasser Enclosing_Instance
			{
				get
				{
					return enclosingInstance; 
				}
				
			}
			public WndProc(WindowSubclasser enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
            public virtual int callback(int hWnd, int message, int wParam, int lParam)
            {
                return (Enclosing_Instance.wndProc(hWnd, message, wParam, lParam));
            }
		}
		
		//
		// This is the "callback" function we provide the system.
		//
        public int wndProc(int hWnd, int message, int wParam, int lParam)
        {
            // If the window was unhooked, don't call the protected method
            // because the derived class might not exist anymore.
            if (!m_dead)
            {
                handleMessage(hWnd, message, wParam, lParam);

                //
                // We subclassed the window, it's up to us to unhook the chain when
                // we're done (16 is WM_CLOSE)...
                //
                if (16 == message)
                {
                    unhook();
                }
            }
            
            return Win32Api.User32.CallWindowProc(m_prevWindowProc, hWnd, message, wParam, lParam);
        }
		
		/// <summary>
		/// A node that was never unhooked removes itself when collected.
		/// </summary>
		~WindowSubclasser()
		{
			unhook();
		}
		
		protected internal virtual void  handleMessage(int hWnd, int message, int wParam, int lParam)
		{
		}
		
		/// <summary>
		/// Used only for the sentinel head node, which wraps no window of its own.
		/// </summary>
		private WindowSubclasser()
		{
		}
		
		/// <summary>
		/// Caller must hold the type lock. m_prevSubclasser is always set by the constructor, and
		/// the sentinel head is never removed this way.
		/// </summary>
		private void  removeFromChain()
		{
			
			//
			// Link ourselves out...handles m_prevSubclasser and m_nextSubclasser
			// not being null.
			//
			if (m_nextSubclasser == null)
				s_subclassers = m_prevSubclasser;
			else
			{
				m_nextSubclasser.m_prevWindowProc = m_prevWindowProc;
				m_nextSubclasser.m_prevSubclasser = m_prevSubclasser;
			}
			
			m_prevSubclasser.m_nextSubclasser = m_nextSubclasser;
		}
	}
}
