using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace vpxecmd
{
    /// <summary>
    /// Rijndael in its default CBC mode with PKCS7 padding, using key and IV from
    /// Rfc2898DeriveBytes. Every overload uses the same password and salt, so each encrypt pairs
    /// with its matching decrypt. Changing either makes existing output unreadable.
    /// </summary>
    public class EncDec
    {
        public X509Certificate cert;

        private String Password =null;

        public EncDec(String CertFile)
        {
            cert = X509Certificate.CreateFromCertFile(CertFile);
            // The key password is the certificate's public key as a hex string, so decrypting
            // needs the same certificate file.
            Password = cert.GetPublicKeyString();
        }

        /// <summary>
        /// Key must be 16, 24 or 32 bytes and IV 16 bytes, otherwise the setters throw. A wrong key
        /// usually throws at cs.Close, when padding is removed.
        /// </summary>
        public byte[]   Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
        {
                // Create a MemoryStream that is going to hold the decrypted bytes 
                MemoryStream ms = new MemoryStream();

                // Create a symmetric algorithm. 
                Rijndael alg = Rijndael.Create();

                // Now set the key and the IV. 
                // We need the IV (Initialization Vector) because
                // the algorithm is operating in its default 
                // mode called CBC (Cipher Block Chaining). 
                alg.Key = Key;
                alg.IV = IV;

                // Create a CryptoStream through which we are going to be 
                // pumping our data. 
                // CryptoStreamMode.Write means that we are going to be
                // writing data to the stream and the output will be written
                // in the MemoryStream we have provided. 
                CryptoStream cs = new CryptoStream(ms, 
                    alg.CreateDecryptor(), CryptoStreamMode.Write);

                // Write the data and make it do the decryption 
                cs.Write(cipherData, 0, cipherData.Length);

                // Close the crypto stream (or do FlushFinalBlock). 
                // This finalizes the decryption and removes the padding. 
                cs.Close();

                // Now get the decrypted data from the MemoryStream.
                byte[] decryptedData = ms.ToArray();

            return decryptedData;
        }

        /// <summary>
        /// Empty text maps to empty text, mirroring Encrypt. Null is not equal to Empty here and
        /// reaches FromBase64String.
        /// </summary>
        public String Decrypt(string cipherText)
        {
            if (cipherText == String.Empty)
            {
                return string.Empty;
            }
            byte[] cipherData = Convert.FromBase64String(cipherText);

            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            
            // Arguments evaluate left to right. The key is the first 32 derived bytes and the IV
            // the next 16, so swapping the calls changes both.
            byte[] decryptedData = Decrypt(cipherData, pdb.GetBytes(32), pdb.GetBytes(16));
            
            // Decoded as UTF-16 to match Encoding.Unicode in Encrypt.
            return System.Text.Encoding.Unicode.GetString(decryptedData);
        }

        /// <summary>
        /// The parameter hides the certificate password field, so this uses the caller's password.
        /// </summary>
        public byte [] Decrypt(byte[] cipherData, String Password)
        {
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });

            return Decrypt(cipherData, pdb.GetBytes(32), pdb.GetBytes(16));
        }

        /// <summary>
        /// The output file is created or truncated before any data is read. cs.Close also closes
        /// fsOut, because CryptoStream closes its inner stream.
        /// </summary>
        public void Decrypt(String fileIn, String fileOut)
        {
            FileStream fsCrypt = new FileStream(fileIn, FileMode.Open,
                                    FileAccess.Read);

            FileStream fsOut = new FileStream(fileOut, FileMode.Create,
                            FileAccess.Write);
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });

            Rijndael alg = Rijndael.Create();

            alg.Key = pdb.GetBytes(32);
            alg.IV = pdb.GetBytes(16);

            //Create a crypto stream through which we are going to be
            //pumping our data.
            CryptoStream cs = new CryptoStream(fsOut,
                alg.CreateDecryptor(), CryptoStreamMode.Write);

            int bufferLen = 4096;

            byte[] buffer = new byte[bufferLen];
            int bytesRead ;
            do {
                // The loop ends when Read returns 0. The final zero-length Write has no effect.
                bytesRead = fsCrypt.Read(buffer, 0, bufferLen);
                cs.Write(buffer, 0, bytesRead);

            }
            while( bytesRead != 0);
            cs.Close();
            fsCrypt.Close();
        }

        /// <summary>
        /// Padding is always added, so output is the input length rounded up to the next 16 bytes:
        /// 10 bytes give 16, and 16 bytes give 32.
        /// </summary>
        public byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
        {


                // Create a MemoryStream that is going to hold the encrypted bytes 

                MemoryStream ms = new MemoryStream();


                // Create a symmetric algorithm. 

                Rijndael alg = Rijndael.Create();


                // Now set the key and the IV. 
                // We need the IV (Initialization Vector) because
                // the algorithm is operating in its default 
                // mode called CBC (Cipher Block Chaining). 


                alg.Key = Key;


                alg.IV = IV;

                // Create a CryptoStream through which we are going to be 
                // pumping our data. 
                // CryptoStreamMode.Write means that we are going to be
                // writing data to the stream and the output will be written
                // in the MemoryStream we have provided. 
                CryptoStream cs = new CryptoStream(ms, 
                    alg.CreateEncryptor(), CryptoStreamMode.Write);

                // Write the data and make it do the encryption 
                cs.Write(clearData, 0, clearData.Length);

                // Close the crypto stream (or do FlushFinalBlock). 
                // This will tell it that we have done our encryption and
                // there is no more data coming in, 
                // and it is now a good time to apply the padding and
                // finalize the encryption process. 
                cs.Close();

                // Now get the encrypted data from the MemoryStream.
                byte[] encryptedData = ms.ToArray();


            return encryptedData;
        }
        public string Encrypt(string clearText)
        {
            if (clearText == String.Empty)
            {
                return string.Empty;
            }
            // UTF-16 gives 2 bytes per char. For example, "abc" is 6 bytes, encrypts to 16 bytes,
            // and becomes 24 Base64 chars.
            byte[] clearData = System.Text.Encoding.Unicode.GetBytes(clearText);


            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });


            byte[] encryptedData = Encrypt(clearData, pdb.GetBytes(32), pdb.GetBytes(16));

            return Convert.ToBase64String(encryptedData);
        }
        public byte [] Encrypt(byte[] clearData)
        {
                        Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });


            return Encrypt(clearData, pdb.GetBytes(32), pdb.GetBytes(16));
        }
        public void Encrypt(String fileIn, String fileOut)
        {
            FileStream fsCrypt = new FileStream(fileIn, FileMode.Open,
                                    FileAccess.Read);

            FileStream fsOut = new FileStream(fileOut, FileMode.Create,
                            FileAccess.Write);
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });

            Rijndael alg = Rijndael.Create();

            alg.Key = pdb.GetBytes(32);
            alg.IV = pdb.GetBytes(16);

            //Create a crypto stream through which we are going to be
            //pumping our data.
            CryptoStream cs = new CryptoStream(fsOut,
                alg.CreateEncryptor(), CryptoStreamMode.Write);

            int bufferLen = 4096;

            byte[] buffer = new byte[bufferLen];
            int bytesRead ;
            do {
                bytesRead = fsCrypt.Read(buffer, 0, bufferLen);
                cs.Write(buffer, 0, bytesRead);

            }
            while( bytesRead != 0);
            cs.Close();
            fsCrypt.Close();
        }
    }
}
