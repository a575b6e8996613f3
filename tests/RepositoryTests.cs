using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using Xunit;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories;

namespace ZendaLio.Web.Hopscotch.Tests
{
    /// <summary>
    /// Each IRepository call of HopscotchRepository on real entities in PostgreSQL.
    /// </summary>
    public class RepositoryTests
    {
        private readonly Guid userId = (Guid)Web.CreateUser().ProviderUserKey;
        private readonly string prefix = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);

        private Tag NewTag(HopscotchRepository repository, string name, bool deleted = false)
        {
            return repository.Create(Tag.CreateTag(Guid.NewGuid(), prefix + name, DateTime.Now, userId, deleted));
        }

        [Fact]
        public void CreatedRowsAreReadBackByGetAllSearchFirstSingleAndDataTable()
        {
            using (var repository = Database.NewRepository())
            {
                NewTag(repository, "b");
                NewTag(repository, "a");
                NewTag(repository, "c", deleted: true);
                repository.SaveChanges();
            }
            using (var repository = Database.NewRepository())
            {
                Assert.Equal(3, repository.GetAll<Tag>().Count(t => t.Name.StartsWith(prefix)));
                Assert.Equal(2, repository.GetAll<Tag>(t => !t.DelFlg && t.Name.StartsWith(prefix)).Count());
                Assert.Equal(new[] { prefix + "a", prefix + "b" }, repository.Search<Tag>(t => !t.DelFlg && t.Name.StartsWith(prefix)).Select(t => t.Name).OrderBy(n => n).ToArray());
                Assert.Equal(prefix + "a", repository.First<Tag>(t => t.Name == prefix + "a").Name);
                Assert.Null(repository.First<Tag>(t => t.Name == prefix + "none"));
                Assert.True(repository.Single<Tag>(t => t.Name == prefix + "c").DelFlg);
                Assert.Throws<InvalidOperationException>(() => repository.Single<Tag>(t => t.Name.StartsWith(prefix)));

                var page = repository.DataTable<Tag>(t => t.Name.StartsWith(prefix), OrderType.Desc, t => t.Name, 1, 1).ToList();
                Assert.Equal(new[] { prefix + "b" }, page.Select(t => t.Name));
            }
        }

        [Fact]
        public void UpdateDeleteAttachDetachAndIncludeReachTheDatabase()
        {
            Guid methodId = Guid.NewGuid(), technicId = Guid.NewGuid();
            using (var repository = Database.NewRepository())
            {
                var method = repository.Create(new Method { MethodID = methodId, Name = prefix + "m", CreateDate = DateTime.Now, CreatedBy = userId });
                var technic = repository.Create(new Technics { TechnicID = technicId, Name = prefix + "t", CreateDate = DateTime.Now, CreatedBy = userId });
                technic.Methods.Add(method);
                NewTag(repository, "gone");
                repository.SaveChanges();
            }
            using (var repository = Database.NewRepository())
            {
                var technic = repository.GetAllInclude<Technics>(t => t.TechnicID == technicId, t => t.Methods).Single();
                Assert.Equal(prefix + "m", technic.Methods.Single().Name);

                technic.Name = prefix + "t2";
                repository.Update(technic);
                repository.Delete(repository.First<Tag>(t => t.Name == prefix + "gone"));
                repository.SaveChanges();

                repository.Detach(technic);
                technic.Description = "opis";
                repository.Attach(technic);
                repository.Update(technic);
                repository.SaveChanges(SaveOptions.AcceptAllChangesAfterSave);
            }
            using (var repository = Database.NewRepository())
            {
                var technic = repository.First<Technics>(t => t.TechnicID == technicId);
                Assert.Equal(prefix + "t2", technic.Name);
                Assert.Equal("opis", technic.Description);
                Assert.Null(repository.First<Tag>(t => t.Name == prefix + "gone"));
            }
        }
    }
}
