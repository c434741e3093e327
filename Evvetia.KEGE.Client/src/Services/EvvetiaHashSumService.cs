/*
 * Produces a short fingerprint of exam answers. GetAnswersHash joins the EVVETIA number with every
 * task's answer cells into one string. GetSha512Hash then hashes that string's UTF-8 bytes with
 * SHA-512 and formats the start of the result as dash-separated two-character groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Evvetia.KEGE.Client.Services
{
    public static class EvvetiaHashSumService
    {
        /// <summary>
        /// Hashes the EVVETIA number followed by each task number and answer cell, row by row, so task
        /// order changes the hash.
        /// </summary>
        public static string GetAnswersHash(this IEnumerable<IEvvetiaInfoAnswerHash> dto, string evvetiaNumber)
        {
            var str = evvetiaNumber;
            foreach (IEvvetiaInfoAnswerHash evvetiaInfoAnswer in dto)
            {
                if (evvetiaInfoAnswer.Answer == null)
                {
                    // A null answer is replaced on the caller's object itself. Its single null
                    // cell adds nothing but the task number to the string.
                    evvetiaInfoAnswer.Answer = new string[1,1];
                }
                int lengthX = evvetiaInfoAnswer.Answer.GetLength(0);
                int lengthY = evvetiaInfoAnswer.Answer.GetLength(1);
                for (int x = 0; x < lengthX; x++)
                {
                    for (int y = 0; y < lengthY; y++)
                    {
                        try
                        {
                            // The task number is repeated before every cell. A 2x1 answer for task
                            // 3 holding "a" and "b" appends "3a3b".
                            str += evvetiaInfoAnswer.Number + evvetiaInfoAnswer.Answer[x, y];
                        }
                        catch{}
                    }
                }
            }
            return GetSha512Hash(str);
        }

        public static string GetSha512Hash(string input)
        {
            SHA512Managed hash = new SHA512Managed();
            byte[] hashArray = hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            StringBuilder sBuilder = new StringBuilder();
            foreach (var t in hashArray)
            {
                // Each byte is appended as decimal digits without padding: 5 gives "5" and 200
                // gives "200". The resulting digit pairs therefore do not line up with byte
                // boundaries.
                sBuilder.Append(t);
            }
            // The digit string is cut into consecutive pairs, and an odd trailing digit is
            // dropped.
            var result = String.Join("-", Enumerable.Range(0, sBuilder.ToString().Length / 2).Select(i => sBuilder.ToString().Substring(i * 2, 2)));
            // Fourteen characters are five pairs and four dashes, for example "12-34-56-78-90".
            return result.Substring(0, 14);
        }


    }
}
