/*
 * Configures Entity Framework migrations for AppDbContext so schema changes come only from
 * explicit migration classes.
 */
namespace EPOD.Migrations
{
    using EPOD.Models;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<EPOD.Models.AppDbContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
        }

        /// <summary>
        /// Left empty, so running migrations adds no seed rows.
        /// </summary>
        protected override void Seed(EPOD.Models.AppDbContext context)
        {
        }
    }
}
