-- Schema of the hotel database for MariaDB (run with lower_case_table_names=1), and a plain seed.
-- Each table is dropped and created again, so a single table's statements can be re-run alone.

-- == Tables of the 002 services (issue 3) ==

-- == Tables of the managers that the forms call (issue 4) ==

-- == Seed ==
