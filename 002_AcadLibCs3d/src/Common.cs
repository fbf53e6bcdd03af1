/*
 * Provides static helpers for a geometry library: tolerance-based comparison of numbers, points
 * and vectors; building case-insensitive regular expressions that capture named reals, booleans
 * and coordinate tuples; lenient parsing of text into numbers, booleans and geometry types;
 * formatting values as text; and generic list, dictionary and string utilities. The comparison
 * helpers and toString(double) read tol and decimalDigits from the shared LibCs3dConfig kInstance,
 * so changing that config changes their results. ParseInt, ParseUInt and ParseDouble return 0 for
 * text they cannot read, while RegexMuch throws when its pattern does not match. The list helpers
 * that order or group by key route entries through multimap and keep the order it enumerates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace AcadLibCs3d {

	/// <summary>
	/// Has only static members and no instance fields, so it serves as a container of helpers
	/// rather than a value type in its own right.
	/// </summary>
	public struct Common {


		private static void _ASSERT2(bool express, string msg)
		{
			Diagnostics._ASSERT(express, msg);
		}

		static public bool IsNan(double d)
        {
			return double.IsNaN(d);
		}

		//===========================================================
		static public bool _Equal(double a, double b) {
			// Two values are equal when their difference is strictly below the configured
			// tolerance; with tol = 1e-6, 1.0 and 1.0000005 are equal, but values exactly 1e-6
			// apart are not.
			return Math.Abs(a - b) < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
		}
		//-----------------------------------------------------------
		static public bool _Equal(Point2d a, Point2d b) {
			// Points, vectors and unit vectors are compared by the length of their difference, so
			// the tolerance is a distance in any direction rather than per coordinate.
			return (a - b).length() < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
		}
		//-----------------------------------------------------------
		static public bool _Equal(Point3d a, Point3d b) {
			return (a - b).length() < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
		}
		//-----------------------------------------------------------
		static public bool _Equal(Vector2d a, Vector2d b) {
			return (a - b).length() < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
		}
		//-----------------------------------------------------------
		static public bool _Equal(UnitVector2d a, UnitVector2d b) {
			return (a - b).length() < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
		}
		//-----------------------------------------------------------
		static public bool _Equal(Vector3d a, Vector3d b) {
			return (a - b).length() < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
		}
		//-----------------------------------------------------------
		static public bool _Equal(UnitVector3d a, UnitVector3d b) {
			return (a - b).length() < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
		}
		//-----------------------------------------------------------
		static public bool _IsContain(double min, double val, double max,
			BORDER_ border)
		{
			// The tolerance checks come before the plain comparisons, so a value just outside a
			// bound but within tol of it is judged as lying on that bound. With min 0, max 10 and
			// tol 1e-6, val -1e-9 hits this branch and its result depends only on border.
			if (_Equal(val, min)) {
				// On either bound, the result comes from border alone: only BORDER_INCLUDE counts
				// the bound as inside; any other BORDER_ value treats it as outside.
				return (border == BORDER_.BORDER_INCLUDE);
			}
			if (_Equal(val, max)) {
				return (border == BORDER_.BORDER_INCLUDE);
			}
			if (val < min)
				return false;
			if (val > max)
				return false;
			return true;
		}
		//-----------------------------------------------------------
		static public bool GreatorThanEqual(double a, double b) {
			// Tolerance equality is checked first, so a that is slightly below b but within tol
			// still counts as greater than or equal.
			if (_Equal(a, b))
				return true;
			return a > b;
		}
		//-----------------------------------------------------------
		static public bool LesserThanEqual(double a, double b) {
			// Mirrors GreatorThanEqual: a slightly above b but within tol still counts as less
			// than or equal.
			if (_Equal(a, b))
				return true;
			return a < b;
		}

		//===========================================================
		static private string StripQuote(string str) {
			// At least three characters are needed, so a bare pair of quotes ("" as two
			// characters) is returned unchanged, while "\"12\"" becomes 12.
			if (str.Length > 2) {
				string str01 = str.Substring(0, 1);
				string strE = str.Substring(str.Length - 1, 1);
				if (str01 == "\"" && strE == "\"") {
					str = str.Substring(1, str.Length - 2);
				}
			}
			return str;
		}
		//-----------------------------------------------------------
		static public Match RegexMuch(string input, string pattern) {
			// Matching always ignores case, so the boolean words from RegPatternBoolean also match
			// as YES or True.
			Match match = Regex.Match(input, pattern, RegexOptions.IgnoreCase);
			if (!match.Success) {
				// A failed match throws, and the message carries both the input and the pattern.
				// Callers that want to test a pattern without an exception have to call Regex
				// themselves.
				throw new Exception(string.Format(
					"Failed to parse input=\"{0}\", pattern=\"{1}\"", input,
					pattern));
			}
			return match;
		}
		//-----------------------------------------------------------
		static public string RegPatternBoolean(string name) {
			// Produces a named group; for name "flag" the pattern is (?<flag>yes|no|true|false),
			// and the captured text can be passed to ParseBool.
			return string.Format("(?<{0}>yes|no|true|false)", name);
		}
		//-----------------------------------------------------------
		static public string RegPatternNamedBoolean(string name) {
			// Prefixes the group with the name and an equals sign, spaces allowed on either side,
			// so "flag = yes" matches and the group named flag captures "yes".
			return string.Format("{0}\\s*=\\s*{1}", name,
				RegPatternBoolean(name));
		}
		//-----------------------------------------------------------
		static public string RegPatternReal(string name) {
			// Starts first parentheses, named capturing, required
			return string.Format(
				"(?<{0}>" +
				// Minus or no-sign
				"[-+]?" +
				// Integers only, or with decimals, or leading decimal
				"(\\d+(\\.\\d*)?" +
				"|\\.\\d+)" +
				// Exponent part
				"([eE][-+]?\\d+)?" +
				// OR is a pattern of whitespace used if not match nothing
				"|\\s+" +
				// Ends char class part
				")", name);
		}
		//-----------------------------------------------------------
		static public string RegPatternNamedReal(string name) {
			// Same name = value form as RegPatternNamedBoolean; for name "r", the text "r=-1.5e3"
			// captures "-1.5e3" in group r.
			return string.Format("{0}\\s*=\\s*{1}", name, RegPatternReal(name));
		}
		//-----------------------------------------------------------
		static public string RegPatternCoodinates(string name, int dim) {
			// starts dim-binds parentheses
			string str = "\\(";
			// Each slot gets its own group named name plus its index, so name "pt" with dim 3
			// yields groups pt0, pt1 and pt2 for "( 1, 2.5, -3 )". With dim 0 only "\(\s*\)" is
			// left, which matches empty parentheses.
			for (int idim = 0; idim < dim; idim++) {
				// Because of the whitespace branch of RegPatternReal, a slot holding only spaces
				// can still match; its group then captures spaces, and ParseDouble turns that text
				// into 0.0.
				str += "\\s*";			// trims first and separators spaces
				// separator "," word
				if (idim > 0)
					str += ",\\s*";
				// real numbers
				str += RegPatternReal(name + idim.ToString());
			}
			str += "\\s*";				// trims end spaces
			// ends dim-binds parentheses
			str += "\\)";
			return str;
		}
		//-----------------------------------------------------------
		static public string RegPatternNamedCoodinates(string name, int dim) {
			// For name "p" and dim 2, this matches "p = (1, 2)" and captures p0 and p1.
			return string.Format("{0}\\s*=\\s*{1}", name,
				RegPatternCoodinates(name, dim));
		}
		//-----------------------------------------------------------
		static public string RegVariablePatternCombine(List<string> patterns) {
			// Joins the patterns with a comma that may have spaces around it, in list order; an
			// empty list gives an empty pattern, and a single pattern is returned as it is.
			string str = "";
			for (int i = 0; i < patterns.Count; i++) {
				if (i > 0) {
					str += "\\s*,\\s*";
				}
				str += patterns[i];
			}
			return str;
		}
		//-----------------------------------------------------------
		static public int ParseInt(string str) {
			// Surrounding double quotes are stripped before parsing, so "\"42\"" gives 42;
			// anything TryParse rejects gives 0, which cannot be told apart from a real 0.
			int ret = 0;
			if (int.TryParse(StripQuote(str), out ret)) {
				return ret;
			}
			return 0;
		}
		//-----------------------------------------------------------
		static public uint ParseUInt(string str) {
			str = StripQuote(str);
			// The decimal reading is tried first, so "10" returns 10. Text that is valid only as
			// hex, such as "ff", is then read as hex. Anything unparsable returns 0.
			uint ret = 0;
			if (uint.TryParse(str, out ret)) {
				return ret;
			}
			try {
				return uint.Parse(str, System.Globalization.NumberStyles.AllowHexSpecifier);
			} catch (Exception) {
				
			}
			return 0;
		}
		//-----------------------------------------------------------
		static public double ParseDouble(string str) {
			double ret = 0.0;
			// Quotes are stripped as in ParseInt, and text that does not parse yields 0.0.
			// double.TryParse without a format provider uses the current culture's decimal
			// separator.
			if (double.TryParse(StripQuote(str), out ret)) {
				return ret;
			}
			return 0.0;
		}
		//-----------------------------------------------------------
		static public bool ParseBool(string str) {
			// The words are compared after lower-casing, so TRUE, Yes and F are also accepted. The
			// same six words, t and f included, are checked one after another.
			if (str.ToLower() == "true") {
				return true;
			}
			if (str.ToLower() == "false") {
				return false;
			}
			if (str.ToLower() == "yes") {
				return true;
			}
			if (str.ToLower() == "no") {
				return false;
			}
			if (str.ToLower() == "t") {
				return true;
			}
			if (str.ToLower() == "f") {
				return false;
			}
			// Any other text falls back to an integer reading: "2" or "-1" gives true, while "0"
			// and unparsable text such as "maybe" give false.
			return (ParseInt(str) != 0);
		}
		//-----------------------------------------------------------
		static public Point3d ParsePt(string str) {
			return Point3d.parse(str);
		}
		//-----------------------------------------------------------
		static public Vector3d ParseVec(string str) {
			return Vector3d.parse(str);
		}
		//-----------------------------------------------------------
		static public Matrix2d ParseMat2d(string str) {
			return Matrix2d.parse(str);
		}
		//-----------------------------------------------------------
		static public Matrix3d ParseMat3d(string str) {
			return Matrix3d.parse(str);
		}


		//=== global function ===
		static public List<_I> _ADD<_I>(ref List<_I> list1, List<_I> list2) {
			// A null list2 leaves list1 untouched and returns it.
			if (list2 == null) {
				return list1;
			}
			// list refers to the same object as list1, so the items are appended to the caller's
			// list in place rather than to a copy. Both the ref argument and the return value
			// point to that one list.
			List<_I> list = list1;
			//==
			foreach (_I item in list2) {
				list.Add(item);
			}
			list1		= list;
			return list1;
		}
		//-----------------------------------------------------------
		static public List<_I> Reverse<_I>(List<_I> list1) {
			// Builds a new list by walking from the last index down to 0, so the input list is
			// left in its original order.
			List<_I> list = new List<_I> { };
			for (int i = list1.Count - 1; i > -1; i--) {
				list.Add(list1[i]);
			}
			return list;
		}

		//===========================================================
		static public string toString(double value) {
			// The configured digit count becomes a fixed-point format; with decimalDigits 3 the
			// format is {0:F3}, and 1.23456 prints as 1.235.
			string str_dec = MultiThreadInsntace<LibCs3dConfig>.kInstance.decimalDigits.ToString();
			return string.Format("{0:F" + str_dec + "}", value);
		}
		//===========================================================
		static public string toString(int value) {
			return value.ToString();
		}
		//===========================================================
		static public string toString(bool value) {
			return value ? "true" : "false";
		}
		//===========================================================
		static public string toString(Point2d pt) {
			// Coordinates are joined by commas with no spaces or parentheses, each rounded by
			// toString(double).
			return toString(pt.x) + "," + toString(pt.y);
		}
		//===========================================================
		static public string toString(Vector2d pt) {
			return toString(pt.x) + "," + toString(pt.y);
		}
		//===========================================================
		static public string toString(Point3d pt) {
			return toString(pt.x) + "," + toString(pt.y) + "," + toString(pt.z);
		}
		//===========================================================
		static public string toString(Vector3d pt) {
			return toString(pt.x) + "," + toString(pt.y) + "," + toString(pt.z);
		}
		//-----------------------------------------------------------
		static public string toString(List<Point3d> pts) {
			string ret = "";
			// Every point, including the last, is followed by Environment.NewLine, so three points
			// give three terminated lines, and an empty list gives an empty string.
			foreach (Point3d pt in pts) {
				string str = toString(pt);
				ret += str + Environment.NewLine;
			}
			return ret;
		}

		//-----------------------------------------------------------
		static public List<double> toListReal(string str, string delimiter = ",") {
			List<double> ret = new List<double> { };
			// Empty entries are dropped by Split, so "1,,2" gives two values; entries that do not
			// parse are kept as 0.0 rather than skipped.
			foreach (string item in Split(str, delimiter, true)) {
				ret.Add(ParseDouble(item));
			}
			return ret;
		}
		//-----------------------------------------------------------
		static public List<int> toListInt(string str, string delimiter = ",") {
			List<int> ret = new List<int> { };
			foreach (string item in Split(str, delimiter, true)) {
				ret.Add(ParseInt(item));
			}
			return ret;
		}
		//-----------------------------------------------------------
		static public List<uint> toListUInt(string str, string delimiter = ",") {
			List<uint> ret = new List<uint> { };
			foreach (string item in Split(str, delimiter, true)) {
				// Each entry goes through ParseUInt, so an entry such as "ff" that is not decimal
				// is read as hex (255).
				ret.Add(ParseUInt(item));
			}
			return ret;
		}
		//-----------------------------------------------------------

		public static List<_I> _MERGE<_I>(List<_I> list1, List<_I> list2) {
			
			// Unlike _ADD, this builds a new list holding list1's items followed by list2's,
			// leaving both inputs unchanged.
			List<_I> list = new List<_I>();
			foreach (var item in list1) {
				list.Add(item);
			}
			foreach (var item in list2) {
				list.Add(item);
			}
			return list;
		}
		//-----------------------------------------------------------
		public static List<_I> _TOLIST<_I>(IEnumerable<_I> ee) {
			return ee.ToList();
		}
		//-----------------------------------------------------------
		static public List<_I> _FINDLIST<_I>(List<_I> list, _I tar) {
			// Collects every item for which Equals(tar) is true, so the count of the result is the
			// number of matches.
			List<_I> ret = new List<_I> { };
			foreach (_I item in list) {
				if (item.Equals(tar)) {
					ret.Add(item);
				}
			}
			return ret;
		}
		//-----------------------------------------------------------
		static public int _FIND<_I>(List<_I> list, _I tar) {
			// Returns the zero-based index of the first item for which Equals(tar) is true, or -1
			// when nothing matches or the list is empty.
			int ret = 0;
			foreach (_I item in list) {
				if (item.Equals(tar)) {
					return ret;
				}
				ret++;
			}
			return -1;
		}
		//-----------------------------------------------------------
		static public List<_II> _FINDLIST<_I, _II>(multimap<_I, _II> mm, _I key) {
			List<_II> list = new List<_II> { };
			// When the key exists, the list returned is whatever mm[key] gives; otherwise a new
			// empty list is returned.
			if (mm.ContainsKey(key)) {
				return mm[key];
			}
			return list;
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST<_I>(List<_I> list1, List<_I> list2) {
			// This passes list1 itself to _ADD, so list2's items are appended to the caller's
			// list1 and no new list is created.
			List<_I> list = list1;
			return _ADD(ref list, list2);
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST<_I>(_I a) {
			List<_I> ret = new List<_I> { };
			ret.Add(a);
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST<_I>(_I[] aa) {
			List<_I> ret = new List<_I> { };
			foreach (var item in aa) {
				ret.Add(item);
			}
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST<_I>(_I a, _I b) {
			List<_I> ret = new List<_I> { };
			ret.Add(a);
			ret.Add(b);
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST<_I>(_I a, _I b, _I c) {
			List<_I> ret = new List<_I> { };
			ret.Add(a);
			ret.Add(b);
			ret.Add(c);
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST<_I>(_I a, _I b, _I c, _I d) {
			List<_I> ret = new List<_I> { };
			ret.Add(a);
			ret.Add(b);
			ret.Add(c);
			ret.Add(d);
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST<_I>(_I a, _I b, _I c, _I d, _I e) {
			List<_I> ret = new List<_I> { };
			ret.Add(a);
			ret.Add(b);
			ret.Add(c);
			ret.Add(d);
			ret.Add(e);
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST<_I>(_I a, _I b, _I c, _I d, _I e, _I f) {
			List<_I> ret = new List<_I> { };
			ret.Add(a);
			ret.Add(b);
			ret.Add(c);
			ret.Add(d);
			ret.Add(e);
			ret.Add(f);
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST<_I>(_I a, _I b, _I c, _I d, _I e, _I f, _I g) {
			List<_I> ret = new List<_I> { };
			ret.Add(a);
			ret.Add(b);
			ret.Add(c);
			ret.Add(d);
			ret.Add(e);
			ret.Add(f);
			ret.Add(g);
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST<_I>(_I a, _I b, _I c, _I d, _I e, _I f, _I g, _I h) {
			List<_I> ret = new List<_I> { };
			ret.Add(a);
			ret.Add(b);
			ret.Add(c);
			ret.Add(d);
			ret.Add(e);
			ret.Add(f);
			ret.Add(g);
			ret.Add(h);
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST_KEYS<_I, _II>(SortedDictionary<_I, _II> dics) {
			List<_I> ret = new List<_I>();
			//----
			SortedDictionary<_I, _II>.Enumerator enm = dics.GetEnumerator();
			while (enm.MoveNext()) {
				ret.Add(enm.Current.Key);
			}
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST_KEYS<_I, _II>(multimap<_I, _II> dics) {
			List<_I> ret = new List<_I>();
			//----
			var enm = dics.GetEnumerator();
			while (enm.MoveNext()) {
				// The key is added once for each value stored under it, so a key holding three
				// values appears three times, and the result lines up index by index with
				// _TOLIST_VALUES on the same multimap.
				var iter = enm.Current.Value.GetEnumerator();
				while (iter.MoveNext()) {
					ret.Add(enm.Current.Key);
				}
			}
			//----
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _TOLIST_KEYS<_I, _II>(
			List<KeyValuePair<_I, _II>> listOrg)
		{
			List<_I> ret = new List<_I>();
			foreach (var item in listOrg) {
				ret.Add(item.Key);
			}
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_II> _TOLIST_VALUES<_I, _II>(SortedDictionary<_I, _II> dics) {
			List<_II> ret = new List<_II>();
			//----
			SortedDictionary<_I, _II>.Enumerator enm = dics.GetEnumerator();
			while (enm.MoveNext()) {
				ret.Add(enm.Current.Value);
			}
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_II> _TOLIST_VALUES<_I, _II>(multimap<_I, _II> dics) {
			List<_II> ret = new List<_II>();
			//----
			var enm = dics.GetEnumerator();
			// Values are flattened key by key in the multimap's enumeration order, each key's
			// values kept in their stored order.
			while (enm.MoveNext()) {
				var iter = enm.Current.Value.GetEnumerator();
				while (iter.MoveNext()) {
					ret.Add(iter.Current);
				}
			}
			//----
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_II> _TOLIST_VALUES<_I, _II>(
			List<KeyValuePair<_I, _II>> listOrg)
		{
			List<_II> ret = new List<_II>();
			foreach (var item in listOrg) {
				ret.Add(item.Value);
			}
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _CAST<_I, _II>(List<_II> list)
			where _I : class where _II : class {
			List<_I> ret = new List<_I>();
			foreach (_II item in list) {
				// The as cast gives null for any item that is not an _I, so the result has the
				// same length as the input, with nulls in those positions.
				ret.Add(item as _I);
			}
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _COPY<_I>(List<_I> list) {
			// Shallow copy: a new list holds the same item references, so changing a
			// reference-type item affects both lists.
			List<_I> ret = new List<_I>();
			foreach (_I item in list) {
				ret.Add(item);
			}
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _DELETE<_I>(List<_I> list, List<_I> rms) {
			List<_I> ret = new List<_I>();
			// Every occurrence of any item in rms is left out, not just the first one, and the
			// order of the remaining items is kept; the cost grows with list size times rms size.
			foreach (_I item1 in list) {
				bool bJudge = false;
				foreach (_I item2 in rms) {
					if (item1.Equals(item2)) {
						bJudge = true;
						break;
					}
				}
				//----
				if (!bJudge) {
					ret.Add(item1);
				}
			}
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _REMOVE<_I>(List<_I> list, List<_I> rms) {
			return _DELETE<_I>(list, rms);
		}
		//===========================================================
		static public List<double> _SORT(List<double> list) {
			// Sorts the caller's list in place and returns that same list, unlike the generic
			// overloads, which build a new one.
			list.Sort();
			return list;
		}
		//-----------------------------------------------------------
		static public List<_I> _SORT<_I>(List<_I> list) {
			// Each item is used as both key and value, so the order comes from how multimap
			// enumerates its keys; this method makes no comparisons itself.
			multimap<_I, _I> mmap = new multimap<_I, _I>();
			foreach (_I item in list) {
				mmap.Add(item, item);
			}
			return _TOLIST_VALUES<_I, _I>(mmap);
		}
		//-----------------------------------------------------------
		static public List<_II> _SORT<_I, _II>(List<KeyValuePair<_I, _II>> list) {
			// Only the values are returned, in the multimap's key order; use _SORT2 to keep the
			// keys with them.
			multimap<_I, _II> mmap = new multimap<_I, _II>();
			foreach (var item in list) {
				mmap.Add(item.Key, item.Value);
			}
			return _TOLIST_VALUES(mmap);
		}
		//-----------------------------------------------------------
		static public List<KeyValuePair<_I, _II>> _SORT2<_I, _II>(List<KeyValuePair<_I, _II>> list) {
			multimap<_I, _II> mmap = new multimap<_I, _II>();
			foreach (var item in list) {
				mmap.Add(item.Key, item.Value);
			}
			//----
			List<KeyValuePair<_I, _II>> ret = new List<KeyValuePair<_I, _II>>();
			//----
			var enm = mmap.GetEnumerator();
			while (enm.MoveNext()) {
				var iter = enm.Current.Value.GetEnumerator();
				while (iter.MoveNext()) {
					ret.Add(new KeyValuePair<_I, _II>(enm.Current.Key, iter.Current));
				}
			}
			//----
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_II> _SORT<_I, _II>(List<Tuple<_I, _II>> list) {
			multimap<_I, _II> mmap = new multimap<_I, _II>();
			foreach (var item in list) {
				mmap.Add(item.Item1, item.Item2);
			}
			return _TOLIST_VALUES(mmap);
		}
		//-----------------------------------------------------------
		static public List<Tuple<_I, _II>> _SORT2<_I, _II>(List<Tuple<_I, _II>> list) {
			multimap<_I, _II> mmap = new multimap<_I, _II>();
			foreach (var item in list) {
				mmap.Add(item.Item1, item.Item2);
			}
			//----
			List<Tuple<_I, _II>> ret = new List<Tuple<_I, _II>>();
			//----
			var enm = mmap.GetEnumerator();
			while (enm.MoveNext()) {
				var iter = enm.Current.Value.GetEnumerator();
				while (iter.MoveNext()) {
					ret.Add(new Tuple<_I, _II>(enm.Current.Key, iter.Current));
				}
			}
			//----
			return ret;
		}
		//-----------------------------------------------------------
		static public List<Tuple<_I, _II, _III>> _SORT2<_I, _II, _III>(List<Tuple<_I, _II, _III>> list) {
			// The second and third items travel together as an inner Tuple keyed by the first, and
			// are unpacked again below.
			multimap<_I, Tuple<_II, _III>> mmap = new multimap<_I, Tuple<_II, _III>>();
			foreach (var item in list) {
				mmap.Add(item.Item1, new Tuple<_II, _III>(item.Item2, item.Item3));
			}
			//----
			List<Tuple<_I, _II, _III>> ret = new List<Tuple<_I, _II, _III>>();
			//----
			var enm = mmap.GetEnumerator();
			while (enm.MoveNext()) {
				var iter = enm.Current.Value.GetEnumerator();
				while (iter.MoveNext()) {
					ret.Add(new Tuple<_I, _II, _III>(
						enm.Current.Key, iter.Current.Item1, iter.Current.Item2));
				}
			}
			//----
			return ret;
		}
		//-----------------------------------------------------------
		static public List<Tuple<_I, _II, _III, _IV>> _SORT2<_I, _II, _III, _IV>(
			List<Tuple<_I, _II, _III, _IV>> list)
		{
			multimap<_I, Tuple<_II, _III, _IV>> mmap =
				new multimap<_I, Tuple<_II, _III, _IV>>();
			//----
			foreach (var item in list) {
				mmap.Add(item.Item1, new Tuple<_II, _III, _IV>(
					item.Item2, item.Item3, item.Item4));
			}
			//----
			List<Tuple<_I, _II, _III, _IV>> ret =
				new List<Tuple<_I, _II, _III, _IV>>();
			//----
			var enm = mmap.GetEnumerator();
			while (enm.MoveNext()) {
				var iter = enm.Current.Value.GetEnumerator();
				while (iter.MoveNext()) {
					ret.Add(new Tuple<_I, _II, _III, _IV>(
						enm.Current.Key, iter.Current.Item1, iter.Current.Item2,
						iter.Current.Item3));
				}
			}
			//----
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_I> _UNIQUE<_I>(List<_I> list) {
			List<_I> ret = new List<_I>();
			// Duplicates are found with the default equality comparer of _I.
			var iq = list.Distinct().GetEnumerator();
			while (iq.MoveNext()) {
				ret.Add(iq.Current);
			}
			return ret;
		}
		//-----------------------------------------------------------
		static public List<_VALUE> _UNIQUE<_KEY, _VALUE>(
			List<KeyValuePair<_KEY, _VALUE>> list)
		{
			List<KeyValuePair<_KEY, _VALUE>> ret = new List<KeyValuePair<_KEY, _VALUE>>();
			foreach (var item in list) {
				// The first pair seen for each key wins; later pairs with an equal key are
				// dropped, so [(1,a),(1,b),(2,c)] yields [a, c].
				bool judge = false;
				foreach (var item2 in ret) {
					if (item2.Key.Equals(item.Key)) {
						judge = true; break;
					}
				}
				if (!judge) {
					ret.Add(new KeyValuePair<_KEY, _VALUE>(item.Key, item.Value));
				}
			}
			//----
			List<_VALUE> list2 = new List<_VALUE>();
			foreach (var item in ret) {
				list2.Add(item.Value);
			}
			//----
			return list2;
		}
		//-----------------------------------------------------------
		static public List<List<KeyValuePair<_I, _II>>> _GROUP<_I, _II>(
			List<KeyValuePair<_I, _II>> tables)
		{
			List<List<KeyValuePair<_I, _II>>> groups = new List<List<KeyValuePair<_I, _II>>>();
			// An empty input returns no groups at all, not a single empty group.
			if (tables.Count == 0) { return groups; }
			//==
			tables = _SORT2(tables);
			//==
			_I key = tables.First().Key;
			List<KeyValuePair<_I, _II>> group = new List<KeyValuePair<_I, _II>>();
			group.Add(tables.First());
			groups.Add(group);
			//==
			for (int i = 1; i < tables.Count; i++) {
				var item = tables[i];
				//--
				if (!key.Equals(item.Key)) {
					List<KeyValuePair<_I, _II>> group2 = new List<KeyValuePair<_I, _II>>();
					groups.Add(group2);
					key = item.Key;
				}
				//--
				groups.Last().Add(item);
			}
			//----
			return groups;
		}
		//-----------------------------------------------------------
		static public Dictionary<_II, _I> ReverseKeyValue<_I, _II>(
			Dictionary<_I, _II> dic)
		{
			Dictionary<_II, _I> ret = new Dictionary<_II, _I>();
			foreach (var item in dic) {
				// Dictionary.Add throws when two entries share the same value, so the input's
				// values must be distinct.
				ret.Add(item.Value, item.Key);	// Swap to its reverse.
			}
			return ret;
		}

		//-----------------------------------------------------------
		static public void Swap<_I>(ref _I a, ref _I b) where _I : struct {
			// Limited to value types, so the two variables exchange copies of their contents.
			_I c = a; a = b; b = c;
		}
		//-----------------------------------------------------------
		static public List<string> Split(string src, string delimiter, bool RemoveEmptiyNess = true) {
			string[] arr_delimiter = new string[] { delimiter };
			// The delimiter is matched as a whole string rather than as a set of characters; with
			// the default RemoveEmptyEntries, leading, trailing and doubled delimiters produce no
			// empty items.
			return src.Split(arr_delimiter, RemoveEmptiyNess ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None).ToList();
		}
		//-----------------------------------------------------------
		static public void Beep(int frequency = 2000, int duration = 300) {
			Console.Beep(frequency, duration);
		}
		//-----------------------------------------------------------
		static public string Mid(string str, int start, int len) {
			// start is 1-based, as the Substring(start - 1) calls show, so Mid("abcdef", 2, 3)
			// returns "bcd".
			if (start <= 0) {
				throw new System.ArgumentException("The argument 'start' must be greater than or equal to 1.");
			}
			if (len < 0) {
				throw new System.ArgumentException("The argument 'len' must be greater than or equal to 0.");
			}
			//----
			if (str == null || str.Length < start) {
				return "";
			}
			// A length that runs past the end is cut to the rest of the string: for "abcdef",
			// start 5 and len 3 gives 6 < 8, so "ef" is returned.
			if (str.Length < start + len) {
				return str.Substring(start - 1);
			}
			else {
				return str.Substring(start - 1, len);
			}
		}
		static public string Mid(string str, int start) {
			// Passing the full length as len always reaches the end, so this returns everything
			// from start onward.
			return Mid(str, start, str.Length);
		}
		//-----------------------------------------------------------
		static public string Left(string str, int len) {
			if (len < 0) {
				throw new System.ArgumentException("The argument 'len' must be greater than or equal to 0.");
			}
			//----
			if (str == null) {
				return "";
			}
			// A len at or beyond the string length returns the whole string, so Left("ab", 5)
			// gives "ab".
			if (str.Length <= len) {
				return str;
			}
			return str.Substring(0, len);
		}
		//-----------------------------------------------------------
		static public string Right(string str, int len) {
			if (len < 0) {
				throw new System.ArgumentException("The argument 'len' must be greater than or equal to 0.");
			}
			//----
			if (str == null) {
				return "";
			}
			if (str.Length <= len) {
				return str;
			}
			// Takes the last len characters: Right("abcdef", 2) starts at index 4 and returns
			// "ef".
			return str.Substring(str.Length - len, len);
		}
	};

	//-----------------------------------------------------------
	// Extension form of Common.ReverseKeyValue, for callers that hold a Dictionary.
	static public class CommonExtension {
		static public Dictionary<_II, _I> ReverseKeyValue<_I, _II>(this Dictionary<_I, _II> dic) {
			return Common.ReverseKeyValue(dic);
		}
	}

}
