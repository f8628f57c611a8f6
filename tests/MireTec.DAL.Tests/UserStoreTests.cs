/*
 * Tests the user and permission repositories on a fresh database per test. It covers user lookups
 * by role, username and email, role-menu links, and round trips for roles, menus and modules. Each
 * round trip saves two rows in one context. A second context updates one detached instance and
 * deletes the other by id, and a third reads both the list and the by-id lookup.
 */
using System;
using System.Linq;
using MireTec.DAL.Repository;
using Xunit;

namespace MireTec.DAL.Tests
{
    public class UserStoreTests
    {
        [Fact]
        public void Users_ByRoleUsernameAndEmail_AndRoleJoinedThroughRoleId()
        {
            string cs = TestDatabase.Create();
            // The role is attached as a new object through the navigation property. Inserting the
            // user is expected to insert the role too and fill ann.RoleId on Save, and because
            // RoleId is nullable, the code below reads it with .Value.
            User ann = new User { Username = "ann", Email = "ann@shop", Role = new Role { Name = "admin" } };
            using (UserRepository users = new UserRepository(new MireTecEntities(cs)))
            {
                users.InsertUser(ann);
                // This user has no role, so filtering by the admin role must leave it out.
                users.InsertUser(new User { Username = "bob", Email = "bob@shop" });
                users.Save();
            }
            using (UserRepository users = new UserRepository(new MireTecEntities(cs)))
            {
                // Only the user carrying that role id should be returned.
                Assert.Equal(new[] { "ann" }, users.GetUsers(ann.RoleId.Value).Select(u => u.Username));
                Assert.Equal("bob@shop", users.GetUserByUsername("bob").Email);
                Assert.Equal("ann", users.GetUserByEmail("ann@shop").Username);
                // An unknown username gives null rather than an exception.
                Assert.Null(users.GetUserByUsername("carl"));
                // In this fresh context, the Role navigation is expected to resolve through RoleId
                // to the role saved with the user.
                Assert.Equal("admin", users.GetUserByUsername("ann").Role.Name);
            }
        }

        [Fact]
        public void RoleMenus_ByRole_AndDeleteByRoleKeepsOtherRoles()
        {
            string cs = TestDatabase.Create();
            using (RoleMenuRepository roleMenus = new RoleMenuRepository(new MireTecEntities(cs)))
            {
                // Role 1 gets two menus, and role 2 shares menu 10 with it, so a delete that
                // matched on menu instead of role would also remove role 2's row.
                roleMenus.InsertRoleMenu(new RoleMenu { RoleId = 1, MenuId = 10 });
                roleMenus.InsertRoleMenu(new RoleMenu { RoleId = 1, MenuId = 11 });
                roleMenus.InsertRoleMenu(new RoleMenu { RoleId = 2, MenuId = 10 });
                roleMenus.Save();
                // MenuId is nullable, hence the int? array; sorting removes any dependence on
                // query order.
                Assert.Equal(new int?[] { 10, 11 }, roleMenus.GetRoleMenus(1).Select(m => m.MenuId).OrderBy(m => m));
                // Removes every row of role 1 in one call, but nothing reaches the database until
                // the Save that follows.
                roleMenus.DeleteRoleMenuByRole(1);
                roleMenus.Save();
            }
            using (RoleMenuRepository roleMenus = new RoleMenuRepository(new MireTecEntities(cs)))
            {
                // A new context shows that role 1 has no rows left, while role 2 keeps its single
                // link below.
                Assert.Empty(roleMenus.GetRoleMenus(1));
                Assert.Equal(new int?[] { 10 }, roleMenus.GetRoleMenus(2).Select(m => m.MenuId));
            }
        }

        [Fact]
        public void Roles_RoundTrip()
        {
            string cs = TestDatabase.Create();
            Role first = new Role { Name = "admin" };
            Role second = new Role { Name = "guest" };
            using (RoleRepository roles = new RoleRepository(new MireTecEntities(cs)))
            {
                roles.InsertRole(first);
                roles.InsertRole(second);
                roles.Save();
            }
            first.Name = "owner";
            using (RoleRepository roles = new RoleRepository(new MireTecEntities(cs)))
            {
                // first was renamed after its context closed, so UpdateRole gets a detached
                // instance.
                roles.UpdateRole(first);
                roles.DeleteRole(second.Id);
                roles.Save();
            }
            using (RoleRepository roles = new RoleRepository(new MireTecEntities(cs)))
            {
                Assert.Equal(new[] { "owner" }, roles.GetRoles().Select(x => x.Name));
                Assert.Equal("owner", roles.GetRoleByID(first.Id).Name);
            }
        }

        [Fact]
        public void Menus_RoundTrip()
        {
            string cs = TestDatabase.Create();
            Menu first = new Menu { Name = "Home" };
            Menu second = new Menu { Name = "Orders" };
            using (MenuRepository menus = new MenuRepository(new MireTecEntities(cs)))
            {
                menus.InsertMenu(first);
                menus.InsertMenu(second);
                menus.Save();
            }
            first.Name = "Start";
            using (MenuRepository menus = new MenuRepository(new MireTecEntities(cs)))
            {
                // Menus get the same round trip, with the rename written and the second menu
                // removed in one Save.
                menus.UpdateMenu(first);
                menus.DeleteMenu(second.Id);
                menus.Save();
            }
            using (MenuRepository menus = new MenuRepository(new MireTecEntities(cs)))
            {
                Assert.Equal(new[] { "Start" }, menus.GetMenus().Select(x => x.Name));
                Assert.Equal("Start", menus.GetMenuByID(first.Id).Name);
            }
        }

        [Fact]
        public void Modules_RoundTrip()
        {
            string cs = TestDatabase.Create();
            Module first = new Module { Name = "News" };
            Module second = new Module { Name = "Slider" };
            using (ModuleRepository modules = new ModuleRepository(new MireTecEntities(cs)))
            {
                modules.InsertModule(first);
                modules.InsertModule(second);
                modules.Save();
            }
            first.Name = "Blog";
            using (ModuleRepository modules = new ModuleRepository(new MireTecEntities(cs)))
            {
                // Modules get the same round trip, and the checks below expect only the renamed
                // module to remain.
                modules.UpdateModule(first);
                modules.DeleteModule(second.Id);
                modules.Save();
            }
            using (ModuleRepository modules = new ModuleRepository(new MireTecEntities(cs)))
            {
                Assert.Equal(new[] { "Blog" }, modules.GetModules().Select(x => x.Name));
                Assert.Equal("Blog", modules.GetModuleByID(first.Id).Name);
            }
        }
    }
}
