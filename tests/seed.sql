-- Rows no job writes (content the sites' admins enter), loaded before the tests; fixed ids, so a
-- second load puts them back as they were.
REPLACE INTO Client_Login (id, Full_Name, Email, UserName, Password, ClientId, Status) VALUES
  (9001, 'Seed Admin', 'seed.admin@example.com', 'seedadmin', 'seed-old', 7, 1),
  (9002, 'Seed Inactive', 'seed.off@example.com', 'seedoff', 'seed-off', 7, 0),
  (9003, 'Seed User', 'seed.user@example.com', 'seeduser', 'seed-pw', 8, 1);
REPLACE INTO Client_MenuTabs (id, ClientId, Menu_Name) VALUES
  (9103, 7, 'Gallery'), (9101, 7, 'Home'), (9102, 8, 'Other client');
REPLACE INTO Client_Info (id, InstituteName) VALUES (9001, 'Seed Institute');
