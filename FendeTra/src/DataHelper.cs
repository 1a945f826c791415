using FendeTra.User;
using Soltedex;
using Soltedex.Packet;

namespace FendeTra
{
	/// <summary>
	/// Helper class
	/// </summary>
	public class DataHelper
	{
		/// <summary>
		/// Decrypt (returns the same object if no decryption key found)
		/// </summary>
		/// <param name="enc">Encrypted data</param>
		/// <returns></returns>
		public static TData Decrypt(TEncryptedData enc)
		{
			string[] keyIDs = enc.GetKeyIDs();
			foreach(string keyID in keyIDs)
			{
				if (UserDirectory.GetCurrentUser().GetDecryptKey(keyID) != null)
				{
					return PacketHelper.Decrypt(enc, UserDirectory.GetCurrentUser().GetDecryptKey(keyID));
				}
			}
			
			return enc;
		}
		
		/// <summary>
		/// Verify (returns false if key not found)
		/// </summary>
		/// <param name="data">Data</param>
		/// <param name="signatures">Signatures</param>
		/// <param name="user">User</param>
		/// <returns></returns>
		public static bool Verify(TData data, TSignature[] signatures, TUser user)
		{
			foreach (TSignature s in signatures)
			{
				if (user.GetVerifyKey(s.KeyID) != null)
				{
					if (!s.Verify(THash.Create(data, s.Digest.Algorithm), user.GetVerifyKey(s.KeyID))) 
					{
						throw new TSoltedexException("Verify failed.");
					}
					return true;
				}
			}

			return false;
		}
	}
}
