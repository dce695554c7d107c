/*
 * Saves and restores an object's public properties through Unity PlayerPrefs, finding them by
 * reflection and using each property's name as its key. Save walks all properties and writes each
 * with the PlayerPrefs call that fits its type. On the first call for a class, Load marks the
 * class as stored, runs Init and saves; after that, it reads every property back with the matching
 * getter. Arrays are stored as a "<name>_length" count plus one key per element, "<name>0",
 * "<name>1" and so on, and unsupported types are only reported in an error log.
 */
using System;
using System.Reflection;
using UnityEngine;

public class MySerializable
{
    public MySerializable(){}
    /// <summary>
    /// Hook that runs once, on the first Load for a class and before the first Save; it is empty
    /// here.
    /// </summary>
    public virtual void Init()
    {
    }

    public void Load()
    {
        Type thisType = this.GetType();
        // The class name's key serves as a marker: -1 means this type was never loaded here, as
        // for "GameUserData" on a fresh install.
        if (PlayerPrefs.GetInt(thisType.Name, -1) == -1)
        {
            Debug.Log("first Load(), save:" + thisType.Name);
            PlayerPrefs.SetInt(thisType.Name, 1);
            this.Init();
            // Writes the current in-memory values, so after the first Load the object stays as it
            // was constructed and those values are stored.
            this.Save();
        }
        else
        {
            // GetProperties with no arguments returns the public properties, static ones included;
            // each is read back by its own name.
            PropertyInfo[] properties = thisType.GetProperties();
            foreach (PropertyInfo pi in properties)
            {
                this.LoadProperty(pi);
            }
        }
    }

    void LoadProperty(PropertyInfo pi)
    {
        if (pi.PropertyType == typeof(int) || pi.PropertyType == typeof(short))
        {
            // A missing key yields -1 rather than 0, so a never-saved int property loads as -1.
            pi.SetValue(this, Convert.ChangeType(PlayerPrefs.GetInt(pi.Name, -1), pi.PropertyType), null);
        }
        else if (pi.PropertyType == typeof(bool))
        {
            // A missing key reads as 0, so a never-saved bool loads as false.
            bool val = 0 == PlayerPrefs.GetInt(pi.Name) ? false : true;
            pi.SetValue(this, val, null);
        }
        else if (pi.PropertyType == typeof(double) || pi.PropertyType == typeof(float))
        {
            pi.SetValue(this, PlayerPrefs.GetFloat(pi.Name), null);
        }
        else if (pi.PropertyType == typeof(string))
        {
            pi.SetValue(this, PlayerPrefs.GetString(pi.Name), null);
        }
        else if (pi.PropertyType == typeof(int[]) || pi.PropertyType == typeof(short[]))
        {
            // Elements go into the array the property already holds, so that array must exist and
            // be at least as long as the stored count.
            Array array = (Array)pi.GetValue(this, null);
            string keyLength = pi.Name + "_length";
            int length = PlayerPrefs.GetInt(keyLength, -1);
            // With no stored count (-1), or a count of 0, the array keeps its current contents.
            if (length > 0)
            {
                for (int index = 0; index < length; index++)
                {
                    // The key is the name plus the index with no separator, as in "highScores3".
                    string key = pi.Name + index.ToString();
                    array.SetValue(Convert.ChangeType(PlayerPrefs.GetInt(key), array.GetType().GetElementType()), index);
                }
            }
        }
        else if (pi.PropertyType == typeof(string[]))
        {
            Array array = (Array)pi.GetValue(this, null);
            string keyLength = pi.Name + "_length";
            int length = PlayerPrefs.GetInt(keyLength, -1);
            if (length > 0)
            {
                for (int index = 0; index < length; index++)
                {
                    string key = pi.Name + index.ToString();
                    array.SetValue(PlayerPrefs.GetString(key), index);
                }
            }
        }
        else if (pi.PropertyType == typeof(float[]) || pi.PropertyType == typeof(double[]))
        {
            Array array = (Array)pi.GetValue(this, null);
            string keyLength = pi.Name + "_length";
            int length = PlayerPrefs.GetInt(keyLength, -1);
            if (length > 0)
            {
                for (int index = 0; index < length; index++)
                {
                    string key = pi.Name + index.ToString();
                    // GetFloat returns a float; Array.SetValue widens it into a double[] element.
                    array.SetValue(PlayerPrefs.GetFloat(key), index);
                }
            }
        }
        else
        {
            // Logs the runtime type name of the PropertyInfo object and the property itself; the
            // property keeps its value.
            Debug.LogError("NOT SUPPORT name is " + pi.GetType().Name + " pi" + pi);
        }
    }

    void SaveProperty(PropertyInfo pi)
    {
        if (pi.PropertyType == typeof(int) || pi.PropertyType == typeof(short))
        {
            // A short value is widened to int for storage and narrowed back on load.
            PlayerPrefs.SetInt(pi.Name, Convert.ToInt32(pi.GetValue(this, null)));
        }
        else if (pi.PropertyType == typeof(bool))
        {
            bool val = (bool)pi.GetValue(this, null);
            PlayerPrefs.SetInt(pi.Name, val ? 1 : 0);
        }
        else if (pi.PropertyType == typeof(string))
        {
            PlayerPrefs.SetString(pi.Name, (string)pi.GetValue(this, null));
        }
        else if (pi.PropertyType == typeof(double) || pi.PropertyType == typeof(float))
        {
            // A double is stored as a float, so it comes back with only float precision.
            PlayerPrefs.SetFloat(pi.Name, Convert.ToSingle(pi.GetValue(this, null)));
        }
        else if (pi.PropertyType == typeof(int[]) || pi.PropertyType == typeof(short[]))
        {
            string keyLength = pi.Name + "_length";
            Array array = (Array)pi.GetValue(this, null);
            // The count is written first under "<name>_length", and Load reads it to learn how
            // many element keys to fetch.
            PlayerPrefs.SetInt(keyLength, array.Length);
            for (int index = 0; index < array.Length; index++)
            {
                PlayerPrefs.SetInt(pi.Name + index.ToString(), Convert.ToInt32(array.GetValue(index)));
            }
        }
        else if (pi.PropertyType == typeof(string[]))
        {
            string keyLength = pi.Name + "_length";
            Array array = (Array)pi.GetValue(this, null);
            PlayerPrefs.SetInt(keyLength, array.Length);
            for (int index = 0; index < array.Length; index++)
            {
                PlayerPrefs.SetString(pi.Name + index.ToString(), (string)array.GetValue(index));
            }
        }
        else if (pi.PropertyType == typeof(float[]) || pi.PropertyType == typeof(double[]))
        {
            string keyLength = pi.Name + "_length";
            Array array = (Array)pi.GetValue(this, null);
            PlayerPrefs.SetInt(keyLength, array.Length);
            for (int index = 0; index < array.Length; index++)
            {
                PlayerPrefs.SetFloat(pi.Name + index.ToString(), Convert.ToSingle(array.GetValue(index)));
            }
        }
        else
        {
            Debug.LogError("NOT SUPPORT name is " + pi.GetType().Name + " pi" + pi);
        }
    }

    public void Save()
    {
        Type thisType = this.GetType();
        // Each call writes every property, so a single setter in a caller rewrites the whole
        // object.
        PropertyInfo[] properties = thisType.GetProperties();
        foreach (PropertyInfo pi in properties)
        {
            SaveProperty(pi);
        }
    }
}
