/*
 * Defines the calls a caller logs through: five levels, each with the same seven overloads. Every
 * overload starts with category and diagnoseCode and then adds one of three things: a msgCode
 * alone, a msgCode with a message or parameter objects, or an int errCode and msgCode with an
 * exception and optional parameter objects. Because the shapes repeat exactly, an implementation
 * writes each level by passing a different level to one shared routine.
 */
using System;
using System.Collections.Generic;

namespace SolvoRio.Framework.Common
{
    /// <summary>
    /// What a caller logs through: each level with a message code, a message text, parameter
    /// objects, or an error code with an exception.
    /// </summary>
    public interface ILogHelper
    {
        /// <summary>
        /// The shortest form carries no text beyond the three codes.
        /// </summary>
        void Debug(string category, string diagnoseCode, string msgCode);
        /// <summary>
        /// A single string after msgCode binds here, not to the params overload, because a
        /// string-to-string match beats boxing into an object array.
        /// </summary>
        void Debug(string category, string diagnoseCode, string msgCode, string msg);
        /// <summary>
        /// Two or more trailing values, or a non-string single value, bind here. An object[] passed
        /// directly is used as the array itself.
        /// </summary>
        void Debug(string category, string diagnoseCode, string msgCode, params object[] paramobjs);
        /// <summary>
        /// A List&lt;object&gt; argument binds here instead of becoming a single params element,
        /// because its identity conversion beats the conversion to object.
        /// </summary>
        void Debug(string category, string diagnoseCode, string msgCode, List<object> paramobjs);
        /// <summary>
        /// The int in third place separates these error-code forms from the forms above. Without
        /// it, a call such as Debug("Cat", "D1", "M1", ex) would bind to the params overload.
        /// </summary>
        void Debug(string category, string diagnoseCode, int errCode, string msgCode, Exception ex);
        /// <summary>
        /// Parameter objects follow the exception in the call.
        /// </summary>
        void Debug(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs);
        /// <summary>
        /// The List form of the error-code overload, kept for callers that already hold a list.
        /// </summary>
        void Debug(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs);

        void Info(string category, string diagnoseCode, string msgCode);
        void Info(string category, string diagnoseCode, string msgCode, string msg);
        void Info(string category, string diagnoseCode, string msgCode, params object[] paramobjs);
        void Info(string category, string diagnoseCode, string msgCode, List<object> paramobjs);
        void Info(string category, string diagnoseCode, int errCode, string msgCode, Exception ex);
        void Info(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs);
        void Info(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs);

        void Warn(string category, string diagnoseCode, string msgCode);
        void Warn(string category, string diagnoseCode, string msgCode, string msg);
        void Warn(string category, string diagnoseCode, string msgCode, params object[] paramobjs);
        void Warn(string category, string diagnoseCode, string msgCode, List<object> paramobjs);
        void Warn(string category, string diagnoseCode, int errCode, string msgCode, Exception ex);
        void Warn(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs);
        void Warn(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs);

        void Error(string category, string diagnoseCode, string msgCode);
        void Error(string category, string diagnoseCode, string msgCode, string msg);
        void Error(string category, string diagnoseCode, string msgCode, params object[] paramobjs);
        void Error(string category, string diagnoseCode, string msgCode, List<object> paramobjs);
        void Error(string category, string diagnoseCode, int errCode, string msgCode, Exception ex);
        void Error(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs);
        void Error(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs);

        /// <summary>
        /// Fatal mirrors the four levels above, overload for overload.
        /// </summary>
        void Fatal(string category, string diagnoseCode, string msgCode);
        void Fatal(string category, string diagnoseCode, string msgCode, string msg);
        void Fatal(string category, string diagnoseCode, string msgCode, params object[] paramobjs);
        void Fatal(string category, string diagnoseCode, string msgCode, List<object> paramobjs);
        void Fatal(string category, string diagnoseCode, int errCode, string msgCode, Exception ex);
        void Fatal(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs);
        void Fatal(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs);
    }
}
