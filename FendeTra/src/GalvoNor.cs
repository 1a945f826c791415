/*
 * Keeps a flat table of settings whose dotted keys map onto nested XML elements, and can save it
 * to a file and load it back with each value's type restored. Config is a static front over one
 * shared TConfig, which must be assigned through Current before Get or Set is called. Saving walks
 * each key's segments and creates or reuses elements down to a leaf that carries the value text
 * and a type attribute. Loading recurses through the elements and rebuilds each typed leaf with
 * its type's Parse(string) or, failing that, a string constructor. The rest of the code declares
 * client error and status codes, a statistics record, a version object and the client proxy
 * interface.
 */
using System.Reflection;
using System.Collections;
using System;
using System.Xml;
using FendeTra;

namespace FendeTra {
	public class Config
	{
		private static TConfig config;
		
		/// <summary>
		/// Current configuration
		/// </summary>
		public static TConfig Current {
			set {config = value;}
			get {return config;}
		}
		
		public static object Get(string name)
		{
			return config.Get(name);
		}
		
		public static object Get(string name, object def)
		{
			return config.Get(name, def);
		}
		
		public static void Set(string name, object val)
		{
			config.Set(name,val);
		}
	}

	[Serializable]
	public class TConfig: ICloneable {
		private Hashtable conf;
		
		public TConfig () {
			conf = new Hashtable();
		}
		
		/// <summary>
		/// Each attribute is split at its first '=', so "type=System.Int32" sets type to
		/// System.Int32 and "a=b=c" sets a to "b=c"; text without '=' throws ArgumentException.
		/// </summary>
		public static XmlElement AddElement(XmlDocument xml, XmlNode where, string element, string innerText, params string[] attributes) {
			XmlElement child = xml.CreateElement(element);
			if (innerText != null)
				child.InnerText = innerText;
			foreach(string attr in attributes) {
				int pos = attr.IndexOf('=');
				if (pos==-1)
					throw new ArgumentException("Chyba = v atribute");
				string name = attr.Substring(0, pos);
				string val = attr.Substring(pos+1);
				child.SetAttribute(name, val);
			}
			where.AppendChild(child);
			return child;
		}
		
		public void Save(XmlDocument xml) {
			IDictionaryEnumerator en = conf.GetEnumerator();
			while (en.MoveNext()) {
				string path = (string) en.Key;
				XmlNode where = xml.DocumentElement;
				int pos;
				// For the key "Net.Smtp.Port" the loop visits "Net" and then "Smtp", reusing a
				// child element of that name or appending one, and stops with pos on "Port", the
				// leaf.
				for (pos=0; path.IndexOf(".", pos)!=-1; pos=path.IndexOf(".", pos)+1) {
					string elem = path.Substring(pos, path.IndexOf(".", pos)-pos);
					if (where.SelectSingleNode(elem)==null) {
						where = AddElement(xml, where, elem, null);
					} else {
						where = where.SelectSingleNode(elem);
					}
				}
				// The last segment holds the value as text, and its runtime type name is kept in a
				// "type" attribute so loading can rebuild the same type; a type outside the core
				// library is named with its assembly, as Type.GetType needs it.
				Type valueType = en.Value.GetType();
				AddElement(xml, where, path.Substring(pos), en.Value.ToString(), "type=" + (valueType.Assembly == typeof(String).Assembly ? valueType.FullName : valueType.AssemblyQualifiedName));
			}
		}
		
		public void Save (string fileName) {
			XmlDocument xml = new XmlDocument();
			xml.AppendChild(xml.CreateXmlDeclaration("1.0", null, null));
			// The root is named Config; Save(XmlDocument) starts its walk from the document
			// element, so the root must exist first.
			AddElement(xml, xml, "Config", null);
			Save(xml);
			xml.Save(fileName);
		}
		
		public void Clear () {
			conf.Clear();
		}
		
		private void loadElem(XmlElement element, string path) {
			// Only element children are selected, so the cast in the recursive call below holds.
			// Elements without a type attribute add only a prefix to the key.
			XmlNodeList nl = element.SelectNodes("*");
			foreach (XmlNode child in nl) {
				if (child.Attributes.GetNamedItem("type")!=null) {
					object val;
					Type type = Type.GetType(child.Attributes.GetNamedItem("type").Value);
					// String values are taken from the inner text as they are, without looking for
					// Parse or a string constructor.
					if (type.Equals(typeof(String)))
						val = child.InnerText;
					else {
						MethodInfo parse = type.GetMethod("Parse", new Type[]{typeof(String)});
						if (parse==null) {
							ConstructorInfo construct = type.GetConstructor(new Type[]{typeof(String)});
							if (construct == null)
								throw new ArgumentException(String.Format("Cannot load config item {0}", child.Name));
							val = construct.Invoke(new object[] {child.InnerXml});
						} else {
							val = parse.Invoke (type, new object[] {child.InnerXml});
						}
					}
					// For <Config><Net><Port type="System.Int32">25</Port></Net></Config>,
					// Int32.Parse("25") is stored under "Net.Port". Entries already in the table
					// are kept unless a loaded key overwrites them.
					conf[path + child.Name] = val;
				}
				loadElem((XmlElement) child, path + child.Name + ".");
			}
		}
		
		public void Load (XmlDocument xml) {
			loadElem(xml.DocumentElement, "");
		}
		
		public void Load (string fileName) {
			XmlDocument xml = new XmlDocument();
			// With no resolver, external resources such as a DTD that the file refers to are not
			// fetched.
			xml.XmlResolver = null;
			xml.Load(fileName);
			Load(xml);
		}
		
		public object Get(string name) {
			if (conf.ContainsKey(name))
				return conf[name];
			else
				throw new ArgumentException("Config item " + name + " not found.");
		}
		
		public object Get(string name, object def) {
			if (conf.ContainsKey(name))
				return conf[name];
			else
				return def;
		}
		
		public void Set(string name, object val) {
			conf[name] = val;
		}
		
		/// <summary>
		/// Returns true when a key exists in only one table or its two values are not equal by
		/// Equals.
		/// </summary>
		public bool ContainsChanges(TConfig config) {
			IDictionaryEnumerator de = conf.GetEnumerator();
			while (de.MoveNext()) {
				if (config.conf.ContainsKey(de.Key)) {
					if (!config.conf[de.Key].Equals(conf[de.Key]))
						return true;
				} else
					return true;
			}
			
			de = config.conf.GetEnumerator();
			while (de.MoveNext()) {
				if (!conf.ContainsKey(de.Key))
					return true;
			}
			
			return false;
		}
		
		public object Clone() {
			TConfig clone = new TConfig();
			// Hashtable.Clone copies the table but not the values, so reference-type values are
			// shared with the source.
			clone.conf = (Hashtable) conf.Clone();
			return clone;
		}
	}

	public enum ClientErrors{
		None,
		ConnectionError,
		IncomingMessageError,
		OutgoingMessageError,
		UnhandledError,
		DeleteFileFailed,
		ConvertFailed,
		/// <summary>
		/// The aliases share the values of the earlier members, so they compare equal to them.
		/// </summary>
		NoError = None,
		UnableToConnect = ConnectionError,
		ProcessingMailFailed = IncomingMessageError,
		Unspecified = UnhandledError
	}
	
	/// <summary>
	/// The controller indexes its icons by these numbers: 2 working, 3 sending, 4 receiving,
	/// 6 disconnected. Waiting is the idle state, which the controller calls Connected; None is
	/// what the client sets while it works, when it is woken and between its phases.
	/// </summary>
	public enum ClientStatus{
		Starting,
		Waiting,
		Working,
		Sending,
		Receiving,
		Stopping,
		Stopped,
		Unknown,
		None = Working,
		Running = Waiting,
		Connected = Waiting,
		Disconnected = Stopped
	}
	
	[Serializable]
	public class TStats {
		public DateTime Started;
		public int FilesSent;
		public int FilesRecv;
		public long BytesSent;
		public long BytesRecv;
		public double TotalTransferMilliseconds;
		public ClientStatus Status;
		public DateTime NextEvent;
		public Version Version;
		public ClientErrors Error;
		public string CurrentFile;
		
		public TStats() {
			// The start time is taken in UTC when the record is created.
			Started = DateTime.UtcNow;
		}
	}
}
namespace GalvoNor {
	/// <summary>
	/// Description of TVersion.
	/// </summary>
	public class TVersion: MarshalByRefObject {
		public Version ProxyVersion {
			get {
				// Reports the version of the assembly that contains TVersion.
				return typeof(TVersion).Assembly.GetName().Version;
			}
		}
		
		public override object InitializeLifetimeService()
		{
			// A null lease means the remoting lifetime service does not expire this object.
			return null;
		}
	}
}
namespace GalvoNor {
	public interface IClientProxy {
		void Exit();
		
		void Wakeup();
		
		void Restart();
		
		string[] GetConnections();
		
		TConfig GetConfig();
		
		string GetUserList();
		
		void SendConfig(TConfig config);
		
		TStats GetStats();
		
		bool DirectoryExists(string directory);
		
		void CreateDirectory(string directory);
		
		int GetUserCertStatus();
		
		void SetUserCertStatus(int status);
		
		string GetCertInfo();
	}
}
