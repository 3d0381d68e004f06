/*
 * Holds a serialized list of named entries (key K, type T, object value V, string value V1, number
 * value V2) that Lua code reads by name. Every getter finds its entry by a linear scan over
 * Fields. A missing entry gives a neutral result: false, 0, or null, with an error logged only by
 * the typed GetField. Object values are returned as-is or resolved to a component on the stored
 * GameObject.
 */
using System.Collections.Generic;
using Blaze.Framework;
using Blaze.Framework.LuaExtensions;

using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class LuaData : MonoBehaviour, ISerializationCallbackReceiver
{
    [HideInInspector]
    public List<LuaFieldPair> Fields = new List<LuaFieldPair>();

    #region ISerializationCallbackReceiver implementation

    public void OnAfterDeserialize()
    {
    }

    public void OnBeforeSerialize()
    {
    }

    #endregion

    /// <summary>
    /// Returns the first entry whose key matches, so duplicate keys after the first are never seen.
    /// It does not check Fields for null, so each caller does that first.
    /// </summary>
    bool TryGetValue(string name, out LuaFieldPair pair)
    {
        for (int i = 0; i < Fields.Count; i++)
        {
            if (Fields[i].K == name)
            {
                pair = Fields[i];
                return true;
            }
        }
        pair = new LuaFieldPair();
        return false;
    }

    public bool GetBooleanField(string fieldName)
    {
        if (Fields == null)
        {
            return false;
        }
        LuaFieldPair tmpLuaField;


        if (!TryGetValue(fieldName, out tmpLuaField))
        {
            return false;
        }

        // Booleans are stored in the number slot, and any non-zero value counts as true.
        return tmpLuaField.V2 != 0;
    }

    /// <summary>
    /// Only the first extra argument is used, as the component name.
    /// </summary>
    public Object GetField(string fieldName, params string[] args)
    {
        if (Fields == null)
        {
            return null;
        }

        string componentName=null;

        if (args != null && args.Length > 0)
        {
            componentName = args[0];
        }

        LuaFieldPair tmpLuaField;

        if (!TryGetValue(fieldName, out tmpLuaField))
        {
            return null;
        }


        // With no component name, or "GameObject", the stored object is returned unchanged, even
        // if it is null or an asset.
        if (componentName == null || componentName == "GameObject")
            return tmpLuaField.V;

        if (tmpLuaField.V == null)

        {
            return null;
        }


        // If V is not a GameObject, the conditional access yields null and the error below is
        // logged.
        UnityEngine.Component component = (tmpLuaField.V as GameObject)?.GetComponent(componentName);

        if (component == null)
        {
            Debug.LogError(string.Format("Can't find component {0} on {1}", args[0], fieldName), tmpLuaField.V);
        }
        return component;
    }

    public bool HasField(string fieldName)
    {

        if (Fields == null)
        {
            return false;
        }

        for (int i = 0; i < Fields.Count; i++)
        {
            if (Fields[i].K == fieldName)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Unlike the name-based overload, every failure here logs an error naming the field and this
    /// GameObject before returning null.
    /// </summary>
    public Object GetField(string fieldName, System.Type type)
    {
        if (Fields == null)
        {
            Debug.LogError("No Fields : GameObjectName : "+ base.gameObject.name);
            return null;
        }

        LuaFieldPair tmpLuaField;

        if (!TryGetValue(fieldName, out tmpLuaField))
        {

            Debug.LogError("Can not got field : " + fieldName+ " GameObjectName : " + base.gameObject.name);
            return null;
        }


        if (tmpLuaField.V == null)
        {
            Debug.LogError("field no value : " + fieldName + " GameObjectName : " + base.gameObject.name);
            return null;
        }

        if (tmpLuaField.T == LuaFieldType.Asset)
        {
           

            
            // An Asset entry is returned only when its runtime type equals the requested type or
            // derives from it. No component lookup is done for assets.
            if (tmpLuaField.V.GetType().IsSubclassOf(type) || tmpLuaField.V.GetType() == type)
            {
                return tmpLuaField.V;
            }

            Debug.LogError("field no value : " + fieldName + " GameObjectName : " + base.gameObject.name + "The Type Is Error  Can not Convert To Type : "+ type.ToString() + "Is :" + tmpLuaField.V.GetType().ToString());
            return null;
            

        }


        UnityEngine.Component component = (tmpLuaField.V as GameObject).GetComponent(type);

        if (component == null)
        {
            Debug.LogError(string.Format("Can't find component {0} on {1} gameobjectName {2} ", type.Name, fieldName, base.gameObject.name));
        }
        return component;
    }

    public LuaTable GetTableField(string fieldName)
    {
        LuaBehaviour lua = (LuaBehaviour)GetField(fieldName, "LuaBehaviour");

        if (lua == null)
        {
            return null;
        }

        // Initialize is called before LuaTable is read, so the table is available even if that
        // behaviour has not started yet.
        lua.Initialize();
        return lua.LuaTable;
    }

    public float GetNumberField(string fieldName)
    {
        if (Fields == null)
        {
            return 0;
        }
        LuaFieldPair tmpLuaField;

        if (!TryGetValue(fieldName, out tmpLuaField))
        {
            return 0;
        }
        // A missing field and a stored 0 both return 0. Use HasField to tell them apart.
        return tmpLuaField.V2;
    }

    public string GetStringField(string fieldName)
    {
        if (Fields == null)
        {
            return null;
        }
        LuaFieldPair tmpLuaField;

        if (!TryGetValue(fieldName, out tmpLuaField))
        {
            return null;
        }
        return tmpLuaField.V1;
    }
}
