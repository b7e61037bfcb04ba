/*
 * Loads a class library from a file at runtime, creates one instance of a named class from it, and
 * then reads, writes and calls that instance by name through reflection. Either the two-argument
 * constructor or LoadAssembly must run first, since every other method needs the stored type and
 * instance. Loading failures come back as a false result and a message; the constructor turns that
 * message into an exception. Because the class derives from MarshalByRefObject, it can be used by
 * proxy from another application domain.
 */
using System;
using System.Reflection;
using System.Data;

namespace InOutControl.Base.InOutFromFile
{
    #region Class CRemoteEngineLoader
    /// <summary>
    /// This Class load DLL And Create Instance of engine and invoke method on that engine.
    /// </summary>
    public class CRemoteEngineLoader : MarshalByRefObject
    {
        /// <summary>
        /// Set together by LoadAssembly; while classType is null, the other methods return null or
        /// false.
        /// </summary>
        object engine;
        Type classType;
        string strClassFullName = "";

        /// <summary>
        /// Default Contructor.
        /// </summary>
        public CRemoteEngineLoader()
        {
        }

        public CRemoteEngineLoader(string AssemblyName, string ClassFullName) 
        {
            strClassFullName = ClassFullName;
            object strMessage = "";
            // The message starts as an empty string, so on a false result the thrown exception
            // carries the text that LoadAssembly wrote.
            if (!LoadAssembly(AssemblyName, ClassFullName, ref strMessage))
                throw new Exception(strMessage.ToString());
        }

        /// <summary>
        /// Load Assembly Dll and Create Instance of engin class
        /// </summary>
        /// <param name="AssemblyNamePath">Assembly Filename or Assembly Path</param>
        /// <param name="ClassFullName">Class Full Name</param>
        /// <param name="objMessage">Object Message</param>
        /// <returns></returns>
        public bool LoadAssembly(string AssemblyNamePath, string ClassFullName, ref object objMessage) 
        {
            strClassFullName = ClassFullName;
            try
            {
                Assembly asembly = Assembly.LoadFile(AssemblyNamePath);
                classType = asembly.GetType(strClassFullName);
                // The last argument asks for a case-insensitive name lookup, and a null result
                // means no type matched.
                engine = asembly.CreateInstance(ClassFullName, true);
                if (engine != null)
                    return true;
                else 
                {
                    objMessage = string.Format("Can not find Class {0}. ", ClassFullName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is returned rather than thrown.
                objMessage = ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Invoke method on engine.
        /// </summary>
        /// <param name="strMethodName">Method Name</param>
        /// <param name="objData">Param Datatable</param>
        /// <returns>‌Method Return Value</returns>
        public object InvokeMethod(string strMethodName, DataTable objData)
        {
      
            if (classType != null) 
            {
                      MethodInfo methodInfo = classType.GetMethod(strMethodName);
                      if (methodInfo != null)
                      {
                          // The target method receives exactly one argument, the DataTable. Its
                          // return value is passed back as is, and a boxed value type stays boxed.
                          return methodInfo.Invoke(engine, new object[] { objData });
                      }
                      else
                      {
                          return null;
                      }
                      }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns false when nothing has been loaded or the write throws.
        /// </summary>
        public bool SetValueOF(String FieldName, Type FieldType, object Value)  
        {
            try
            {
                if (classType != null)
                {
                    PropertyInfo pi =
                    classType.GetProperty(FieldName);

                    // If no public property has this name, pi is null and the exception is caught
                    // below, so the result is false.
                    pi.SetValue(engine, Value, null);

                    return true;

                }
                else
                {
                    return false;
                }
            }
            catch  
            {
                return false ;
            }

        }

        public bool GetValueOF(String FieldName, Type FieldType, ref object ReturnedValue) 
        {

            try
            {
                if (classType != null)
                {
                    PropertyInfo pi =
                    classType.GetProperty(FieldName);

                    // ReturnedValue is only assigned on success and keeps the caller's value when
                    // false is returned.
                    ReturnedValue = pi.GetValue(engine, null);

                    return true;
                }
                else 
                {
                    return false;
                }
            }
            catch  
            {

                return false;
            }


        }
    }
    #endregion
}
