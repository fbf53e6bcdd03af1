/*
 * Checks the XML-backed settings values. SysValContainer loads each V element of a group as a
 * typed value and finds it by name through typed lookups. Save writes changes back into the same
 * XElement tree, which a fresh container then reads. Further facts cover the type factory,
 * property-grid descriptors and the XML helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using AcadLibCs3d;
using AcadLibCsXml;
using Xunit;

namespace Tests.Lib
{
    public class LibXmlTests
    {
        /// <summary>
        /// One V element per supported type; the flg value carries its allowed options as Item
        /// children.
        /// </summary>
        const string Xml = "<Cfg name='grp' description='test group'><V name='w' type='real' val='2.5'/><V name='n' type='int' val='3'/><V name='u' type='uint' val='10'/>" +
            "<V name='b' type='bool' val='true'/><V name='s' type='str' val='abc'/><V name='p' type='pt3' val='1,2,3'/>" +
            "<V name='m' type='flg' val='2'><Item val='1'/><Item val='2'/><Item val='4'/></V></Cfg>";

        [Fact]
        public void SettingsSavedAndReloaded()
        {
            var root = XElement.Parse(Xml);
            var c = new SysValContainer(root, "V");
            Assert.Equal(7, c.items.Count);
            // A typed lookup that hits a value of another type gives null, and name lookup ignores
            // case, so W finds w.
            Assert.Null(c.FindAsInt("w"));
            c.FindAsReal("W").value = 7.5;
            c.FindAsStr("s").value = "xyz";
            ((SysValUInt)c.Find("u")).value = 16;
            // Save writes into root itself, so reparsing root's text shows exactly what was
            // stored.
            c.Save();
            var again = new SysValContainer(XElement.Parse(root.ToString()), "V");
            Assert.Equal(7.5, again.FindAsReal("w").value);
            Assert.Equal(3, again.FindAsInt("n").value);
            Assert.Equal(16u, ((SysValUInt)again.Find("u")).value);
            Assert.True(again.FindAsBool("b").value);
            Assert.Equal("xyz", again.FindAsStr("s").value);
            CommonUnitTest._Same3d(((SysValPoint3d)again.Find("p")).value, 1, 2, 3);
            Assert.Equal("grp", again.name);
            Assert.Equal("test group", again.comment);
            Assert.Equal(new[] { 1, 2, 4 }, again.FindAsFlg("m").options.Select(o => o.value));
        }

        [Fact]
        public void UIntIsReadAsDecimal()
        {
            // val is read as decimal, so 10 stays 10.
            Assert.Equal(10u, ((SysValUInt)SysVal.Create(XElement.Parse("<V name='u' type='uint' val='10'/>"))).value);
        }

        [Fact]
        public void UnknownTypeIsRefused()
        {
            // A type attribute with no matching kind makes Create throw.
            Assert.ThrowsAny<Exception>(() => SysVal.Create(XElement.Parse("<V name='x' type='blob' val='1'/>")));
        }

        [Fact]
        public void PropertyGridDescriptors()
        {
            var val = SysVal.Create(XElement.Parse("<V name='b' type='bool' val='false' description='d'/>"));
            var names = ((ICustomTypeDescriptor)val).GetProperties().Cast<PropertyDescriptor>().Select(p => p.Name).ToList();
            Assert.Contains("value", names);
            Assert.Contains("description", names);
        }

        [Fact]
        public void XmlHelpers()
        {
            // Children are ordered by the order attribute as numbers: 2 comes before 10, where
            // text order would put 10 first.
            var sorted = CommonXml.Sort(XElement.Parse("<r><i order='10'/><i order='2'/></r>"));
            Assert.Equal("2", sorted.Elements().First().Attribute("order").Value);
            CommonUnitTest._Same3d(CommonXml.ParsePoint3d(XElement.Parse("<p x='1' y='2' z='3'/>")), 1, 2, 3);
        }
    }
}
