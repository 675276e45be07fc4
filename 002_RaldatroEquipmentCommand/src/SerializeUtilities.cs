/*
 * Extension methods that turn an object into a Base64 string of its DataContractSerializer XML and
 * back again; ToDesrialize must be called with the same T used for ToSerialize.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Raldatro.EquipmentCommand
{
    /// <summary>
    /// 序列化工具
    /// </summary>
    public static class SerializeUtilities
    {
        /// <summary>
        /// 序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToSerialize<T>(this T obj)
        {
            MemoryStream Stream = new MemoryStream();
            try
            {
                DataContractSerializer Formatter = new DataContractSerializer(typeof(T));
                Formatter.WriteObject(Stream, obj);

                // Rewinding is needed before reading; otherwise Read starts at the end and copies
                // nothing.
                Stream.Position = 0;
                byte[] bytes = new byte[Stream.Length];
                Stream.Read(bytes, 0, bytes.Length);
               return Convert.ToBase64String(bytes);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception carrying only the original message,
                // so callers cannot catch it by the original type.
                throw new Exception("序列化失败,原因:" + ex.Message);
            }
            finally
            {
                Stream.Flush();
                Stream.Close();
            }
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="str"></param>
        /// <returns></returns>
        public static T ToDesrialize<T>(this string str)
        {
            T obj = default(T);
            MemoryStream Stream = new MemoryStream();
            try
            {
                DataContractSerializer formatter = new DataContractSerializer(typeof(T));
                // Input that is not valid Base64, including null, fails here and comes out as the
                // wrapped Exception.
                byte[] bytes = Convert.FromBase64String(str);
                Stream.Write(bytes, 0, bytes.Length);
                Stream.Position = 0;
                // The cast needs the stored XML to match T's data contract; a mismatch raises a
                // serialization error that is wrapped the same way.
                obj = (T)formatter.ReadObject(Stream);
                Stream.Flush();
                Stream.Close();
            }
            catch (Exception ex)
            {
                throw new Exception("反序列化失败,原因:" + ex.Message);
            }
            finally
            {
                Stream.Flush();
                Stream.Close();
            }
            return obj;
        }
    }
}
