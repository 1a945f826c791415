/*
 * Caches user objects by guid. The single server and current users are created lazily, and any
 * other user is built on first lookup with a display name taken from userlist.xml. FindByGuid
 * never returns null and keeps every guid it is asked for.
 */
namespace FendeTra {
	using FendeTra.User;
	using System.Collections;
	using System;
	using System.IO;
	using System.Xml;

	/// <summary> Obsahuje celkovy zoznam vsetkych userov na pultu </summary>
	public class UserDirectory {
		private static TServerUser server;
		private static TCurrentUser current;
		private static Hashtable users;

		static UserDirectory() {
			users=new Hashtable();
		}

		public static TServerUser GetServerUser() {
            if (server==null) server=new TServerUser();
			return server;
		}
		
		public static TCurrentUser GetCurrentUser() {
            if (current==null) current=new TCurrentUser();
			return current;
		}

		/// <summary>
		/// Returns prefix + value + suffix, or "" when the attribute is missing or empty. With
		/// name1 A, name2 B and title T, the result is "A B, T".
		/// </summary>
		private static string GetAttr(XmlNode node, string name, string suffix, string prefix) {
			if (node.Attributes.GetNamedItem(name)!=null && node.Attributes.GetNamedItem(name).Value.Length>0)
				return prefix+node.Attributes.GetNamedItem(name).Value+suffix;
			else return "";
		}

		private static string GetAttr(XmlNode node, string name, string suffix) {
			return GetAttr(node,name,suffix,"");
		}
		
		private static string GetUserNameFromGuid(string guid) {
			try {
				XmlDocument doc=new XmlDocument();
				doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"userlist.xml"));
				// The attribute is lowercased before comparing because Guid.ToString produces
				// lowercase, which makes the match case-insensitive.
				XmlNode node=doc.SelectSingleNode("/userlist/user[translate(@guid,'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')=\""+guid+"\"]");
				if (node == null)
					return "";
				string result = "";
				result+=GetAttr(node,"name1"," ");
				result+=GetAttr(node,"name2","");
				result+=GetAttr(node,"title","",", ");
			    
				return result;
			} catch { }
			return "";
		}

		public static TUser FindByGuid(Guid guid) {
			// The server and current users match only once they have been created.
			if (server!=null && server.Guid==guid) 
				return server;
			if (current!=null && current.Guid==guid)
				return current;
            if (users.ContainsKey(guid)) 
                return (TUser)users[guid];
			// The name is fixed when first cached, so a later userlist.xml change does not rename
			// that guid.
			users[guid]=new TUser(GetUserNameFromGuid(guid.ToString()), guid);
			return (TUser)users[guid];
		}
	}
}
