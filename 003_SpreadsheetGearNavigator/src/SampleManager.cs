/*
 * Creates sample categories and controls by name through reflection and caches one instance per
 * exact type, so repeated requests return the same object. Categories resolve with Type.GetType
 * under one namespace prefix, while controls resolve in an assembly that SetSampleControlAssembly
 * must set first, since GetSampleControl calls GetType on that assembly. The Find methods are the
 * cache lookups both Get methods consult before constructing anything.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
namespace SpreadsheetGearNavigator
{
    public class SampleManager
    {
        public SampleManager()
        {
            _sampleCategories = new List<ISampleCategory>();
            _sampleControls = new List<System.Windows.Forms.UserControl>();
        }

        /// <summary>
        /// Linear scan comparing exact runtime types, so a subclass instance never matches its base
        /// type; a null type matches nothing and yields null.
        /// </summary>
        public ISampleCategory FindCategory(Type type)
        {
            for (int i=0; i<_sampleCategories.Count; ++i)
            {
                ISampleCategory sampleCategory = _sampleCategories[i];
                if (sampleCategory.GetType() == type)
                    return sampleCategory;
            }
            return null;
        }

        public UserControl FindControl(Type type)
        {
            for (int i=0; i<_sampleControls.Count; ++i)
            {
                UserControl sampleControl = _sampleControls[i];
                if (sampleControl.GetType() == type)
                    return sampleControl;
            }
            return null;
        }

        public ISampleCategory GetSampleCategory(string name)
        {
            ISampleCategory sampleCategory = null;
            if (name != null)
            {
                string fullname = "SpreadsheetGearNavigator." + name;
                Type type = Type.GetType(fullname);
                sampleCategory = FindCategory(type);
                if (sampleCategory == null && type != null)
                {
                    ConstructorInfo[] constructorInfoArray = type.GetConstructors();
                    // GetConstructors()[0] is invoked with no arguments, which works only when
                    // that constructor is parameterless; a type with no public constructor throws
                    // here.
                    sampleCategory = (ISampleCategory)constructorInfoArray[0].Invoke(null);
                    if (sampleCategory != null)
                        _sampleCategories.Add(sampleCategory);
                }
            }
            return sampleCategory;
        }

        public UserControl GetSampleControl(string name)
        {
            UserControl sampleControl = null;

            if (name != null)
            {
                // Control types use a different namespace prefix and are resolved only in the
                // assembly given to SetSampleControlAssembly, not the caller's.
                string fullname = "SpreadsheetGearExplorer." + name;
                Type type = _sampleControlAssembly.GetType(fullname);
                if (type != null)
                {
                    sampleControl = FindControl(type);
                    if (sampleControl == null)
                    {
                        ConstructorInfo[] constructorInfoArray = type.GetConstructors();
                        sampleControl = (UserControl)constructorInfoArray[0].Invoke(null);
                        if (sampleControl != null)
                            _sampleControls.Add(sampleControl);
                    }
                }
            }
            return sampleControl;
        }

        public void SetSampleControlAssembly(Assembly assembly)
        {
            _sampleControlAssembly = assembly;
            try 
            {
                // Builds and caches one category and one control up front; any exception from
                // either is discarded, so this method does not throw.
                GetSampleCategory("SpreadsheetGearExplorerCategory"); 
                GetSampleControl("ActiveWorkbookSample"); 
            }
            catch
            {
            }
        }
        private List<ISampleCategory> _sampleCategories;
        private List<UserControl> _sampleControls;
        private Assembly _sampleControlAssembly;
    }
}
