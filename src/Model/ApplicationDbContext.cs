using Microsoft.EntityFrameworkCore;

namespace Model
{
    /// <summary>
    /// Holds every record and lookup of the Model namespaces; each table is named after its class.
    /// </summary>
    public class ApplicationDbContext : DbContext
    {
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            foreach (var type in typeof(BaseEntity).Assembly.GetTypes().Where(t => !t.IsAbstract
                && (t.IsSubclassOf(typeof(BaseEntity)) || t.IsSubclassOf(typeof(BaseLookup)))))
                modelBuilder.Entity(type).ToTable(type.Name);
        }

        /// <summary>
        /// Creates the schema when the database has none, then runs the SQL files beside the program
        /// (functions, views, seed rows), each written to run again harmlessly.
        /// </summary>
        public void CreateDatabase()
        {
            Database.EnsureCreated();
            foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Database"), "*.sql").OrderBy(f => f))
                Database.ExecuteSqlRaw(File.ReadAllText(file));
        }
    }
}
