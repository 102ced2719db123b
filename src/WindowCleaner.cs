/*
 * Keeps a static list of forms so they can be closed together. CloseWindows closes each one,
 * ignoring exceptions from Close, and then starts a new empty list.
 */
using System.Collections;
using System.Windows.Forms;

namespace SQRDebug
{
    class WindowCleaner
    {
        private static ArrayList _list;
        
        static WindowCleaner()
        {
            _list = new ArrayList(10);
        }

        public static void Add(Form window)
        {
            _list.Add(window);
        }
        public static void Remove(Form window)
        {
            try
            {
                _list.Remove(window);
            } catch { }
        }

        public static void CloseWindows()
        {
            foreach (Form window in _list)
            {
                try
                {
                    window.Close();
                } catch { }
            }

            _list = new ArrayList(10);
        }
    }
}
