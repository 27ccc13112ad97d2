/*
 * Checks the Reflection helpers on this library's own assembly and on two small nested classes. It
 * covers loading types and enum values from a DLL path, resolving nested public types by dotted
 * name, and naming the calling method from the stack. It also covers reading, writing, copying,
 * comparing and invoking members by name. Customer and Address supply a two-level property path
 * and a method to call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using SOLRITO.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class ReflectionTests
    {
        public class Address { public string City { get; set; } }

        public class Customer
        {
            public string Name { get; set; }
            public int Age { get; set; }
            /// <summary>
            /// Home starts non-null so a path such as home.city can be set without creating the
            /// intermediate object.
            /// </summary>
            public Address Home { get; set; } = new Address();
            public string Greet(string who) { return "Hi " + who + " from " + Name; }
        }

        [Fact]
        public void LoadsTypesAndEnumsFromDllInFolder()
        {
            // The DLL path is taken from the loaded assembly, so no copied file is needed.
            string dll = typeof(BaseFields).Assembly.Location;
            object fields = Reflection.CreateObjectInstance("SOLRITO.Utils", "BaseFields", dll);
            Assert.IsType<BaseFields>(fields);
            // The enum is found by its simple name inside the named DLL. An undefined member name
            // throws.
            Assert.Equal(Filters.enuTILTER_TYPES.Interval, Reflection.CreateEnumInstance("SOLRITO.Utils.dll", dll, "enuTILTER_TYPES", "Interval"));
            Assert.Throws<Exception>(() => Reflection.CreateEnumInstance("SOLRITO.Utils.dll", dll, "enuTILTER_TYPES", "Nope"));
            Assert.Throws<Exception>(() => Reflection.CreateObjectInstance("NoSuch", "X", dll));
        }

        [Fact]
        public void FindsPublicNestedTypes()
        {
            Assembly assy = typeof(BaseFields).Assembly;
            // A nested type is named with a dot after its outer class.
            Assert.Equal(typeof(Filters.enuTILTER_TYPES), Reflection.GetType(assy, "SOLRITO.Utils", "Filters.enuTILTER_TYPES"));
            Assert.Equal(Filters.enuTILTER_TYPES.NValues, Reflection.GetEnum(assy, "SOLRITO.Utils", "Filters.enuTILTER_TYPES", "NValues"));
        }

        [Fact]
        public void NamesTheCallingFunction()
        {
            // Frame depth 1 is the caller of GetCurrentFunctionName, which is this test method.
            Assert.Equal("NamesTheCallingFunction", Reflection.GetCurrentFunctionName(1));
        }

        [Fact]
        public void SetsAndGetsPropertiesByPath()
        {
            var c = new Customer();
            // Path segments match regardless of case. The string 41 is converted to the int type
            // of the property.
            Reflection.SetObjPropertyValue(c, "home.city", "Porto", true);
            Reflection.SetObjPropertyValue(c, "Age", "41", true);
            Assert.Equal("Porto", c.Home.City);
            Assert.Equal(41, Reflection.GetObjPropertyValue(c, "AGE"));
            Assert.Throws<Exception>(() => Reflection.SetObjPropertyValue(c, "Missing", "x", true));
            // With the extra true argument, setting a missing property is silently ignored. With
            // the extra true argument on the read, reading it gives null.
            Reflection.SetObjPropertyValue(c, "Missing", "x", true, true);
            Assert.Null(Reflection.GetObjPropertyValue(c, "Missing", true));
        }

        [Fact]
        public void CopiesComparesAndInvokes()
        {
            var a = new Customer { Name = "Ana", Age = 3 };
            object b = new Customer { Name = "Rui", Age = 3 };
            // Name differs between the two objects, so they compare unequal unless Name is in the
            // list of excluded names.
            Assert.False(Reflection.CompareObjScalarProps(a, b, new ArrayList()));
            Assert.True(Reflection.CompareObjScalarProps(a, b, new ArrayList { "Name" }));
            // b is passed by ref as object. After a copy with no exclusions, every scalar property
            // matches.
            Reflection.CopyObjScalarProps(a, ref b, new List<string>());
            Assert.True(Reflection.CompareObjScalarProps(a, b, new ArrayList()));
            Assert.Equal("Hi Eva from Ana", Reflection.InvokeMethod(a, "Greet", "Eva"));
            object other = new Address();
            // Copying onto an object of another type throws ArgumentException.
            Assert.Throws<ArgumentException>(() => Reflection.CopyObjScalarProps(a, ref other, new List<string>()));
        }
    }
}
