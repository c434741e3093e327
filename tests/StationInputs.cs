/*
 * Writes the files a station reads into the given folder: encrypted KIMs, internet packages of
 * KIMs, access key and password key files, a region certificate package and a software list. Every
 * method except RegistrationNumber writes one file through Write and returns its path, creating
 * the folder when it is missing. KIM and package files are ZIP archives built in memory by Zip,
 * and a KIM also embeds a PDF made by Pdf. RegistrationNumber adds the check digit to the form
 * numbers these files carry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Crypto.Infrastructure.KeyPassword;
using Evvetia.Crypto.Infrastructure.KeyPassword.Entities;
using Evvetia.Extension;
using Evvetia.ProtocolEntities.Items;
using Evvetia.Serializer.Serializer;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Evvetia.Tests
{
    /// <summary>
    /// The station's inputs, each written as a file in the given folder, in the formats the stand-ins of
    /// stubs/ and the client's own readers take (formats told in the stubs' headers).
    /// </summary>
    public static class StationInputs
    {
        /// <summary>
        /// An encrypted KIM file as the media carry it (read by CdRomUtils, checked by
        /// EvvetiaValidatorService): two tasks (a short answer with an attachment, a 2x3 table), their
        /// PDF and metadata, one KIM number per form number; encrypted for the key material given.
        /// </summary>
        public static string Kim(string folder, DateTime examDate, int region, int subject, int variant, string[] registrationNumbers, byte[] key)
        {
            var date = examDate.ToString("yyyy-MM-dd");
            // Each form number gets a KIM number built from the variant padded to four digits and
            // its 1-based position padded to six: variant 101 and the first form give 0101000001.
            var kim = new XElement("Evvetia", new XAttribute("Region", region), new XAttribute("SubjectCode", subject),
                new XAttribute("ExamDate", date), new XAttribute("VariantCode", variant),
                registrationNumbers.Select((r, i) => new XElement("Registration",
                    new XAttribute("RegistrationNumber", r), new XAttribute("EvvetiaNumber", $"{variant:0000}{i + 1:000000}"))));
            var attachment = Encoding.UTF8.GetBytes("1 2 3\n");
            // The metadata links task 1's attachment to the archive entry
            // attachments/{variant}_1_1.txt by name and to its content by MD5. Task 2 is a 2x3
            // table. PdfPageNumber 2 and 3 are the two task pages of the three-page PDF.
            var metadata = "<KegeMetadata Duration=\"235\" DurationOvz=\"325\">"
                           + "<Question Number=\"1\" PdfPageNumber=\"2\" AnswerType=\"Simple\" Length=\"10\">"
                           + $"<Attachment Number=\"1\" FileName=\"1.txt\" File=\"{variant}_1_1.txt\" Md5=\"{attachment.GetMd5Hash()}\" />"
                           + "</Question>"
                           + "<Question Number=\"2\" PdfPageNumber=\"3\" AnswerType=\"Matrix\" Length=\"10\" TableAnswWidth=\"2\" TableAnswHeight=\"3\" />"
                           + "</KegeMetadata>";
            var plain = Zip(new Dictionary<string, byte[]>
            {
                ["evvetia.xml"] = Encoding.UTF8.GetBytes(kim.ToString()),
                ["metadata.xml"] = Encoding.UTF8.GetBytes(metadata),
                ["evvetia.pdf"] = Pdf("Instruction", "Task 1", "Task 2"),
                [$"attachments/{variant}_1_1.txt"] = attachment
            });

            byte[] encrypted;
            using (var aes = Aes.Create())
            using (var sha = SHA256.Create())
            using (var md5 = MD5.Create())
            {
                // The key is the SHA-256 of the key material, 32 bytes, so AES-256. The IV is its
                // MD5, 16 bytes, which is one AES block. Key material of any length works because
                // both are hashes, and the same material always gives the same IV.
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = sha.ComputeHash(key);
                aes.IV = md5.ComputeHash(key);
                using (var encryptor = aes.CreateEncryptor())
                    encrypted = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                // The outer archive keeps the header unencrypted, the SHA-256 of the unencrypted
                // inner archive under hash, and the ciphertext. The same sha instance is reused
                // while still inside its using block.
                var header = new XElement("EvvetiaHeader", new XAttribute("Region", region), new XAttribute("SubjectCode", subject), new XAttribute("ExamDate", date));
                return Write(folder, $"{region:00}_{subject:00}_{examDate:yyyyMMdd}_{variant}.kim", Zip(new Dictionary<string, byte[]>
                {
                    ["header.xml"] = Encoding.UTF8.GetBytes(header.ToString()),
                    ["hash"] = sha.ComputeHash(plain),
                    ["evvetia"] = encrypted
                }));
            }
        }

        /// <summary>An internet (full) package of the KIM files given, for one exam and region, with the MD5 of each file.</summary>
        public static string FullPackage(string folder, Guid exam, DateTime examDate, int region, int subject, params string[] kimFiles)
        {
            // Entry names are exam id, two-digit region, then the KIM's file name. ToDictionary
            // throws ArgumentException if two KIM files share a file name.
            var files = kimFiles.ToDictionary(f => $"{exam}/{region:00}/{Path.GetFileName(f)}", File.ReadAllBytes);
            var metadata = new XElement("Metadata", new XAttribute("RegionCode", region), new XAttribute("SubjectCode", subject),
                new XAttribute("ExamDate", examDate.ToString("yyyy-MM-dd")),
                files.Select(f => new XElement("File", new XAttribute("Name", f.Key), new XAttribute("Md5", f.Value.GetMd5Hash()))));
            // metadata.xml is added after the file list is built, so it lists only the KIMs and
            // not itself.
            files["metadata.xml"] = Encoding.UTF8.GetBytes(metadata.ToString());
            return Write(folder, $"full_{region:00}_{subject:00}_{examDate:yyyyMMdd}.pkg", Zip(files));
        }

        /// <summary>An access key file: one key exchange carrying the KIM key for the station's hardware hash, subject and room.</summary>
        public static string KeyFile(string folder, string hardwareHash, DateTime examDate, int region, int station, int room, int subject, byte[] kimKey)
        {
            // EncryptedKey holds kimKey as passed, paired with the hardware hash, subject and
            // room. The planning entry repeats station, room and subject with a participant count
            // of 1.
            var key = new KeyExchangeMetadata
            {
                ExamDate = examDate, RegionCode = region, StationCode = station, FileCreateDate = DateTime.Now,
                KeyExchanges = new[] { new KeyExchange { ComputerUniqueHash = hardwareHash, SubjectCode = subject, AuditoryCode = room, EncryptedKey = kimKey } },
                AuditoiesInfo = new List<AuditoryPlanning> { new AuditoryPlanning { StationCode = station, AuditoryCode = room, SubjectCode = subject, ParticipantCount = 1 } }
            };
            // The file is written with BSerializer. The tests read it back through IBSerializer
            // before calling SetKey.
            return Write(folder, $"key_{region:00}_{station:0000}_{examDate:yyyyMMdd}.dat", new BSerializer().Serialize(key));
        }

        /// <summary>A key-by-password file; kimKey is the key material KIMs are encrypted with for that room.</summary>
        public static string PasswordKeyFile(string folder, DateTime examDate, int region, int station, int subject, out byte[] kimKey)
        {
            // The file holds only this random text. The KIM key is derived from that text together
            // with the exam date and the region, station and subject codes.
            var content = Encoding.UTF8.GetBytes("KEY-PASSWORD-" + Guid.NewGuid().ToString("N"));
            kimKey = new SymmetricKeyContainerService().GetPasswordKey(content,
                new DecodedPasswordArgument { ExamDate = examDate, RegionCode = region, StationCode = station, SubjectCode = subject });
            // The name carries no date. A second call for the same region, station and subject in
            // the same folder overwrites the first file.
            return Write(folder, $"password_{region:00}_{station:0000}_{subject:00}.dat", content);
        }

        /// <summary>A region certificate package with one self-signed certificate, RSA or else ECDSA, valid up to notAfter.</summary>
        public static string CertificatePackage(string folder, int region, DateTime notAfter, bool rsa = true)
        {
            var random = new SecureRandom();
            IAsymmetricCipherKeyPairGenerator generator;
            // RSA keys are 1024 bits, and the EC branch asks for 256-bit strength. The signature
            // algorithm below follows the same choice.
            if (rsa)
            {
                generator = new RsaKeyPairGenerator();
                generator.Init(new KeyGenerationParameters(random, 1024));
            }
            else
            {
                generator = new ECKeyPairGenerator();
                generator.Init(new KeyGenerationParameters(random, 256));
            }
            var keys = generator.GenerateKeyPair();
            var name = new X509Name($"CN=RCOI {region:00}");
            var certificate = new X509V3CertificateGenerator();
            certificate.SetSerialNumber(BigInteger.ProbablePrime(64, random));
            // Issuer and subject are the same name, and the certificate is signed with its own
            // private key, so it is self-signed.
            certificate.SetIssuerDN(name);
            certificate.SetSubjectDN(name);
            // The validity is the year that ends at notAfter. If notAfter is a year in the past,
            // both bounds lie in the past and the certificate has expired.
            certificate.SetNotBefore(notAfter.AddYears(-1).ToUniversalTime());
            certificate.SetNotAfter(notAfter.ToUniversalTime());
            certificate.SetPublicKey(keys.Public);
            var data = certificate.Generate(new Asn1SignatureFactory(rsa ? "SHA256WITHRSA" : "SHA256WITHECDSA", keys.Private, random)).GetEncoded();
            // The DER certificate is stored as Base64 in a single Certificate element. The
            // creation time uses the sortable "s" format.
            var package = new XElement("CertificatePackage", new XAttribute("Region", region), new XAttribute("Date", DateTime.Now.ToString("s")),
                new XElement("Certificate", Convert.ToBase64String(data)));
            return Write(folder, $"certificates_{region:00}_{(rsa ? "rsa" : "ec")}_{notAfter:yyyyMMdd}.xml", Encoding.UTF8.GetBytes(package.ToString()));
        }

        /// <summary>A software list file (Base64 of the UTF-8 XML list), each entry "name version" (the version after the last space).</summary>
        public static string SoftwareList(string folder, params string[] software)
        {
            // Each entry is split at its last space: "Text Editor 2.0" gives Name "Text Editor"
            // and Version "2.0". An entry with no space makes Substring throw
            // ArgumentOutOfRangeException.
            var list = software.Select(s => new RegisteredSoftware { Name = s.Substring(0, s.LastIndexOf(' ')), Version = s.Substring(s.LastIndexOf(' ') + 1) }).ToList();
            // The list is XML-serialized, then Base64-encoded, and the Base64 text is written as
            // ASCII bytes.
            return Write(folder, "software.txt", Encoding.ASCII.GetBytes(Convert.ToBase64String(XSerializer.Serialize(list))));
        }

        /// <summary>The 13-digit form number: the 12 digits given and their check digit (weights 1, 3, 1, 3...).</summary>
        public static string RegistrationNumber(string first12)
        {
            // Only the first 12 characters are weighted. For 401932807047 the sum is 81, so the
            // check digit is (10 - 1) % 10 = 9, giving 4019328070479. A sum ending in 0 gives 0,
            // not 10.
            var sum = first12.Take(12).Select((c, i) => (c - '0') * (i % 2 == 0 ? 1 : 3)).Sum();
            // The whole input is appended, so any characters beyond the twelfth stay ahead of the
            // check digit.
            return first12 + (10 - sum % 10) % 10;
        }

        private static string Write(string folder, string name, byte[] data)
        {
            // CreateDirectory does nothing if the folder already exists, and WriteAllBytes
            // replaces any file with the same name.
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        private static byte[] Zip(Dictionary<string, byte[]> files)
        {
            using (var stream = new MemoryStream())
            {
                // Disposing the archive writes the ZIP's central directory, so ToArray must come
                // after this block. leaveOpen keeps the MemoryStream usable after that disposal.
                using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (var file in files)
                        using (var entry = archive.CreateEntry(file.Key).Open())
                            entry.Write(file.Value, 0, file.Value.Length);
                }
                return stream.ToArray();
            }
        }

        private static byte[] Pdf(params string[] pages)
        {
            using (var stream = new MemoryStream())
            {
                var document = new Document(PageSize.A4);
                PdfWriter.GetInstance(document, stream);
                document.Open();
                foreach (var page in pages)
                {
                    // iText ignores NewPage on an empty page, so the first string starts on page 1
                    // and each string takes exactly one page.
                    document.NewPage();
                    document.Add(new Paragraph(page));
                }
                document.Close();
                return stream.ToArray();
            }
        }
    }
}
