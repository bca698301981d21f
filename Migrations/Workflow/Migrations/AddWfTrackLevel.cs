/*
 * Defines an Entity Framework Core migration, tied to WorkflowContext by its attributes, that adds
 * the WFTRACKLEVELS table. Up creates the table with its columns and a single primary key, and
 * Down drops the same table, so reverting undoes the schema change exactly.
 */
using System;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Workflow.Migrations
{
    [DbContext(typeof(WorkflowContext))]
    [Migration("20230123111623_AddWfTrackLevel")]
    public partial class AddWfTrackLevel : Migration
    {
        /// <summary>
        /// Only DELETED, MODIFYUSER, MODIFYDATE and RESPONDMESSAGE are nullable. No foreign keys or
        /// indexes are declared, so the database itself does not check the WFPROCESS, WFWORKITEM,
        /// WFACTIVITY or STAFF values.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A decimal(12,0) column stores whole numbers of up to 12 digits, for example
            // 999999999999 at most. A numeric(1) column mapped to byte holds one digit, 0 to 9.
            migrationBuilder.CreateTable(
                name: "WFTRACKLEVELS",
                columns: table => new
                {
                    ID = table.Column<decimal>(type: "decimal(12,0)", nullable: false),
                    COMPANY = table.Column<decimal>(type: "decimal(5,0)", nullable: false),
                    STATUS = table.Column<byte>(type: "numeric(1)", nullable: false),
                    DELETED = table.Column<byte>(type: "numeric(1)", nullable: true),
                    CREATEUSER = table.Column<int>(type: "int", nullable: false),
                    CREATEDATE = table.Column<DateTime>(type: "datetime", nullable: false),
                    MODIFYUSER = table.Column<int>(type: "int", nullable: true),
                    MODIFYDATE = table.Column<DateTime>(type: "datetime", nullable: true),
                    WFPROCESS = table.Column<decimal>(type: "decimal(12,0)", nullable: false),
                    WFWORKITEM = table.Column<decimal>(type: "decimal(12,0)", nullable: false),
                    WFACTIVITY = table.Column<decimal>(type: "decimal(12,0)", nullable: false),
                    GROUPCODE = table.Column<decimal>(type: "decimal(5,0)", nullable: false),
                    LEVELID = table.Column<decimal>(type: "decimal(5,0)", nullable: false),
                    LEVELCODE = table.Column<decimal>(type: "decimal(5,0)", nullable: false),
                    STAFF = table.Column<decimal>(type: "decimal(12,0)", nullable: false),
                    HASRESPONDED = table.Column<byte>(type: "numeric(1)", nullable: false),
                    SELECTIONCODE = table.Column<decimal>(type: "decimal(5,0)", nullable: false),
                    RESPONDCOUNT = table.Column<decimal>(type: "decimal(8,0)", nullable: false),
                    RESPONDCODE = table.Column<decimal>(type: "decimal(5,0)", nullable: false),
                    RESPONDMESSAGE = table.Column<decimal>(type: "decimal(12,0)", nullable: true)
                },
                constraints: table =>
                {
                    // The key covers ID alone, and no value-generation annotation is declared on
                    // it here.
                    table.PrimaryKey("PK_WFTRACKLEVELS", x => x.ID);
                });
        }

        /// <summary>
        /// Down reverses Up and is run when this migration is rolled back.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also deletes every row stored in it.
            migrationBuilder.DropTable(
                name: "WFTRACKLEVELS");
        }
    }
}
