/*
 * Keeps watches keyed by the variable's internal name and both subscripts, joined with "/", so
 * re-adding the same variable and subscripts replaces the existing watch.
 */
using System;
using System.Collections;

namespace SQRDebug
{
	public class WatchCollection
	{
		private Hashtable _watches;


		public WatchCollection()
		{
			_watches = new Hashtable(50);
		}


		public void Add(Watch watch)
		{
			_watches[watchListKey(watch)] = watch;
		}

		/// <summary>
		/// Returns true only when the removed watch was an array field and another remaining watch
		/// belongs to the same array, judged by the name before the first dot; every other case,
		/// including a missing key, returns false.
		/// </summary>
		public bool Remove(Watch watch)
		{
			Variable v = watch.Variable;
			string listKey = watchListKey(watch);
			if (_watches.ContainsKey(listKey))
			{
				_watches.Remove(listKey);
				if (v.Type == VariableType.ArrayField)
				{
					char[] d = {'.'};
					string[] parts = v.Name.Split(d);
					string arrayName = parts[0];
					foreach (DictionaryEntry wde in _watches)
					{
						Watch w = (Watch)wde.Value;
						parts = w.Variable.Name.Split(d);
						if (parts[0] == arrayName)
						{
							return true;
						}
					}
					return false;
				}
				return false;
			}
			return false;			// it wasn't there at all
		}

		private static string watchListKey(Watch watch)
		{
			return watch.Variable.InternalName + "/" + watch.Sub1.ToString() + "/" + watch.Sub2.ToString();
		}

		public Watch GetWatch(Variable variable, int sub1, int sub2)
		{
			return (Watch)this._watches[variable.InternalName + "/" + sub1.ToString() + "/" + sub2.ToString()];
		}

		public bool AnySet()
		{
			return (this._watches.Count > 0);
		}

		public void Clear()
		{
			this._watches.Clear();
		}

	}
}
