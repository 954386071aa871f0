/*
 * Every conversation uses the one random salt drawn at start-up and 15000 iterations, and each
 * saslContinue derives the keys afresh from the plain password, where a real server keeps stored
 * and server keys per user with that user's own salt.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace MongoServer
{
    /// <summary>
    /// The SCRAM-SHA-256 login (RFC 7677) of the one user given on the command line, as saslStart /
    /// saslContinue carry it: client-first "n,,n=user,r=cnonce"; server-first "r=cnonce+snonce,s=salt,i=n";
    /// client-final "c=biws,r=nonce,p=proof", checked against the password; server-final "v=signature".
    /// Without a user on the command line every login is refused.
    /// </summary>
    public class Scram
    {
        private const int Iterations = 15000;

        private readonly string _strUser;
        private readonly string _strPwd;
        private readonly byte[] _salt = new byte[16];
        private readonly Dictionary<int, string[]> _dicConversation = new Dictionary<int, string[]>();
        private int _nConversationId;

        public Scram(string strUser, string strPwd)
        {
            _strUser = strUser;
            _strPwd = strPwd;
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(_salt);
            }
        }

        private static Dictionary<string, string> Attributes(string str)
        {
            return str.Split(',').Where(p => p.Length > 1 && p[1] == '=').ToDictionary(p => p.Substring(0, 1), p => p.Substring(2));
        }

        private static CommandException Refused()
        {
            return new CommandException(18, "AuthenticationFailed", "Authentication failed.");
        }

        public BsonDocument Start(BsonDocument cmd)
        {
            string strMechanism = cmd.GetValue("mechanism", "").AsString;
            if (_strUser == null || strMechanism != "SCRAM-SHA-256")
            {
                throw Refused();
            }
            string strFirst = Encoding.UTF8.GetString(cmd["payload"].AsByteArray);
            string strBare = strFirst.Substring(strFirst.IndexOf(",,", StringComparison.Ordinal) + 2);
            Dictionary<string, string> dic = Attributes(strBare);
            if (!dic.ContainsKey("n") || dic["n"].Replace("=2C", ",").Replace("=3D", "=") != _strUser || !dic.ContainsKey("r"))
            {
                throw Refused();
            }
            string strServerFirst = string.Format("r={0}{1},s={2},i={3}", dic["r"], Guid.NewGuid().ToString("N"), Convert.ToBase64String(_salt), Iterations);
            int nId = ++_nConversationId;
            _dicConversation[nId] = new[] { strBare, strServerFirst };
            return new BsonDocument
            {
                { "conversationId", nId },
                { "done", false },
                { "payload", new BsonBinaryData(Encoding.UTF8.GetBytes(strServerFirst)) },
                { "ok", 1.0 },
            };
        }

        public BsonDocument Continue(BsonDocument cmd)
        {
            int nId = cmd.GetValue("conversationId", 0).ToInt32();
            string[] conversation;
            if (!_dicConversation.TryGetValue(nId, out conversation))
            {
                throw Refused();
            }
            _dicConversation.Remove(nId);
            string strFinal = Encoding.UTF8.GetString(cmd["payload"].AsByteArray);
            int nProof = strFinal.LastIndexOf(",p=", StringComparison.Ordinal);
            if (nProof < 0 || Attributes(strFinal)["r"] != Attributes(conversation[1])["r"])
            {
                throw Refused();
            }
            string strAuth = conversation[0] + "," + conversation[1] + "," + strFinal.Substring(0, nProof);
            byte[] proof = Convert.FromBase64String(strFinal.Substring(nProof + 3));

            // The password is hashed as raw UTF-8 with no SASLprep, so only passwords that
            // SASLprep leaves unchanged behave as on a real server.
            byte[] salted = Pbkdf2(Encoding.UTF8.GetBytes(_strPwd), _salt, Iterations);
            byte[] clientKey = Hmac(salted, "Client Key");
            byte[] storedKey;
            using (SHA256 sha = SHA256.Create())
            {
                storedKey = sha.ComputeHash(clientKey);
            }
            byte[] clientSignature = Hmac(storedKey, strAuth);
            if (proof.Length != clientKey.Length || !proof.Select((b, i) => (byte)(b ^ clientSignature[i])).SequenceEqual(clientKey))
            {
                throw Refused();
            }
            byte[] serverSignature = Hmac(Hmac(salted, "Server Key"), strAuth);
            return new BsonDocument
            {
                { "conversationId", nId },
                { "done", true },
                { "payload", new BsonBinaryData(Encoding.UTF8.GetBytes("v=" + Convert.ToBase64String(serverSignature))) },
                { "ok", 1.0 },
            };
        }

        private static byte[] Hmac(byte[] key, string str)
        {
            using (HMACSHA256 hmac = new HMACSHA256(key))
            {
                return hmac.ComputeHash(Encoding.UTF8.GetBytes(str));
            }
        }

        /// <summary>
        /// PBKDF2 with HMAC-SHA-256, one block (32 bytes).
        /// </summary>
        private static byte[] Pbkdf2(byte[] password, byte[] salt, int nIterations)
        {
            using (HMACSHA256 hmac = new HMACSHA256(password))
            {
                byte[] u = hmac.ComputeHash(salt.Concat(new byte[] { 0, 0, 0, 1 }).ToArray());
                byte[] result = (byte[])u.Clone();
                for (int i = 1; i < nIterations; i++)
                {
                    u = hmac.ComputeHash(u);
                    for (int j = 0; j < result.Length; j++)
                    {
                        result[j] ^= u[j];
                    }
                }
                return result;
            }
        }
    }
}
