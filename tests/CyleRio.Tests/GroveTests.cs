/*
 * Runs Grove's Entitybase<T> models and BinderUtils against the SQLite database made once for the
 * "database" collection: insert, update, load and delete for Guid and int keys, paged lists in
 * both sort directions, a reflection sweep that saves and reloads every model, field rules and
 * binding between models and TextBoxes, and the SQL dialect picked by provider name. Most tests
 * keep their rows apart by SiteId or key because the store is shared across the collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyleRio.Entity;
using Grove.ORM;
using Grove.Util;
using Xunit;

namespace CyleRio.Tests
{
    [Collection("database")]
    public class GroveTests
    {
        [Fact]
        public void GuidAndIntKeyedModelsRoundTrip()
        {
            // Id is left unset; Insert gives the row a new Guid, checked below.
            FriendLinkModel link = new FriendLinkModel { WebName = "first", WebUrl = "http://a.example", SiteId = 3, CreateDate = new DateTime(2026, 5, 1) };
            link.Insert();
            Assert.NotEqual(Guid.Empty, link.Id);
            link.WebName = "renamed";
            link.Update();
            FriendLinkModel loaded = new FriendLinkModel().GetModel(link.Id);
            Assert.Equal("renamed", loaded.WebName);
            Assert.Equal(new DateTime(2026, 5, 1), loaded.CreateDate);
            new FriendLinkModel().Delete(link.Id);
            Assert.Null(new FriendLinkModel().GetModel(link.Id));

            CompanyModel company = new CompanyModel { Id = 42, UserName = "owner", Host = "shop.example", QQ = "12345" };
            company.Insert();
            company.Host = "other.example";
            company.Update();
            CompanyModel read = new CompanyModel().GetModelByWhere("Host = 'other.example'");
            Assert.Equal(42, read.Id);
            Assert.Equal("12345", read.QQ);
            new CompanyModel().Delete(42);
            Assert.Null(new CompanyModel().GetModel(42));
        }

        [Fact]
        public void ListsPagesInBothDirections()
        {
            // Zero padding makes text order equal number order: link02 sorts before link10, so
            // WebName order matches the list.
            List<string> names = Enumerable.Range(1, 25).Select(i => "link" + i.ToString("00")).ToList();
            foreach (string name in names)
                new FriendLinkModel { WebName = name, SiteId = 9, AuditState = name == "link07" ? 1 : 0 }.Insert();
            int count;
            // Page size 10, page 1; count reports all 25 matching rows, not the page's 10.
            Assert.Equal(names.Take(10), new FriendLinkModel().GetList(10, 1, out count, "SiteId = 9", "WebName").Select(l => l.WebName));
            Assert.Equal(25, count);
            // Page 3 of 10 holds only the last five, link21 to link25.
            Assert.Equal(names.Skip(20), new FriendLinkModel().GetList(10, 3, out count, "SiteId = 9", "WebName asc").Select(l => l.WebName));
            // A condition starting with AND is accepted too; descending page 2 is link15 down to
            // link06.
            Assert.Equal(names.AsEnumerable().Reverse().Skip(10).Take(10), new FriendLinkModel().GetList(10, 2, out count, " AND SiteId = 9", "WebName desc").Select(l => l.WebName));
            // Size 0 and page 0 give every matching row unpaged.
            Assert.Equal(25, new FriendLinkModel().GetList(0, 0, out count, "SiteId = 9", "Id desc").Count);
            // A table-qualified column and a null order are accepted; only link07 was given
            // AuditState 1.
            Assert.Equal(new[] { "link07" }, new FriendLinkModel().GetList(0, 0, out count, "SiteId = 9 and FriendLink.AuditState = 1", null).Select(l => l.WebName));
            Assert.Equal(1, count);
            new FriendLinkModel().DeleteWhere("SiteId = 9");
            Assert.Empty(new FriendLinkModel().GetList(0, 0, out count, "SiteId = 9", null));
        }

        /// <summary>
        /// Every model of the entity part saves to its table and loads back with the same values.
        /// </summary>
        [Fact]
        public void EveryModelSavesAndLoads()
        {
            // Takes every class whose direct base is Entitybase<>; adding or removing a model
            // changes the expected 18.
            Type[] models = typeof(CompanyModel).Assembly.GetTypes().Where(t => t.BaseType != null && t.BaseType.IsGenericType && t.BaseType.GetGenericTypeDefinition() == typeof(Entitybase<>)).ToArray();
            Assert.Equal(18, models.Length);
            foreach (Type type in models)
            {
                object model = Activator.CreateInstance(type);
                // Writable key properties, and data fields without a TableName, are filled and
                // compared; data fields that name a TableName are left out.
                List<PropertyInfo> mapped = type.GetProperties().Where(p => p.CanWrite && (Attribute.IsDefined(p, typeof(KeyFieldAttribute))
                    || (Attribute.IsDefined(p, typeof(DataFieldAttribute)) && ((DataFieldAttribute)Attribute.GetCustomAttribute(p, typeof(DataFieldAttribute))).TableName == null))).ToList();
                foreach (PropertyInfo property in mapped)
                    property.SetValue(model, Sample(property.PropertyType));
                // Single throws unless the model has exactly one key property.
                PropertyInfo key = mapped.Single(p => Attribute.IsDefined(p, typeof(KeyFieldAttribute)));
                type.GetMethod("Insert").Invoke(model, null);
                // An int key whose KeyType is not Nonunique is reloaded by GetModelByWhere with an
                // empty condition; every other key is reloaded by GetModel with the value it was
                // saved with.
                object loaded = key.PropertyType == typeof(int) && ((KeyFieldAttribute)Attribute.GetCustomAttribute(key, typeof(KeyFieldAttribute))).KeyType != UniqueType.Nonunique
                    ? type.GetMethod("GetModelByWhere").Invoke(Activator.CreateInstance(type), new object[] { "" })
                    : type.GetMethod("GetModel").Invoke(Activator.CreateInstance(type), new[] { key.GetValue(model) });
                Assert.NotNull(loaded);
                foreach (PropertyInfo property in mapped.Where(p => p != key))
                    Assert.Equal(property.GetValue(model), property.GetValue(loaded));
            }
        }

        private static object Sample(Type type)
        {
            if (type == typeof(Guid)) return Guid.NewGuid();
            if (type == typeof(int)) return 77;
            if (type == typeof(DateTime)) return new DateTime(2026, 3, 4, 5, 6, 7);
            if (type == typeof(decimal)) return 12.5m;
            if (type == typeof(float)) return 2.5f;
            // Every other type gets the string "v", so a mapped property of a type not listed
            // above makes SetValue throw.
            return "v";
        }

        [Fact]
        public void CheckFormDataAppliesTheFieldRules()
        {
            Control form = new Control();
            // Controls are matched to properties by ID: txt plus the property name.
            TextBox name = new TextBox { ID = "txtWebName", Text = "short" };
            TextBox url = new TextBox { ID = "txtWebUrl", Text = "not a url" };
            form.Controls.Add(name);
            form.Controls.Add(url);
            string message = "";
            // A five-letter name passes and the malformed URL fails, so the message names WebUrl
            // only.
            Assert.False(BinderUtils.CheckFormData(typeof(FriendLinkModel), form, ref message, true));
            Assert.Contains("WebUrl", message);
            Assert.DoesNotContain("WebName", message);

            url.Text = "http://www.example.com/";
            // 31 characters fail and 30 pass, so WebName allows at most 30.
            name.Text = new string('x', 31);
            Assert.False(BinderUtils.CheckFormData(typeof(FriendLinkModel), form, ref message, true));
            Assert.Contains("WebName", message);
            name.Text = new string('x', 30);
            Assert.True(BinderUtils.CheckFormData(typeof(FriendLinkModel), form, ref message, true));
        }

        [Fact]
        public void BindsModelsToControlsAndBack()
        {
            Control form = new Control();
            TextBox name = new TextBox { ID = "txtWebName" };
            TextBox position = new TextBox { ID = "txtPosition" };
            form.Controls.Add(name);
            form.Controls.Add(position);
            BinderUtils.BindObjectToControls(new FriendLinkModel { WebName = "shown", Position = 4 }, form, 3);
            Assert.Equal("shown", name.Text);
            Assert.Equal("4", position.Text);

            FriendLinkModel model = new FriendLinkModel();
            position.Text = "12";
            // The text "12" is parsed into the int Position; "twelve" raises FormatException
            // rather than being skipped.
            BinderUtils.BindControlsToObject(model, form, 3);
            Assert.Equal(12, model.Position);
            position.Text = "twelve";
            Assert.Throws<FormatException>(() => BinderUtils.BindControlsToObject(model, form, 3));
        }

        [Fact]
        public void DialectFollowsTheProvider()
        {
            var sqlServer = Entitybase<FriendLinkModel>.DialectFor("SqlServerStandIn");
            var other = Entitybase<FriendLinkModel>.DialectFor("Mono.Data.Sqlite");
            Assert.Equal("[Id]", sqlServer.Quote("Id"));
            Assert.Equal("\"Id\"", other.Quote("Id"));
            Assert.StartsWith(other.ParameterMarker, other.FormatParameter(3));
            Assert.EndsWith("3", other.FormatParameter(3));
            Assert.NotEqual(sqlServer.FormatParameter(1), sqlServer.FormatParameter(2));
        }
    }
}
