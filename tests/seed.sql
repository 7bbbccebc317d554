-- Rows no job writes (content the sites' admins enter), loaded before the tests; fixed ids, so a
-- second load puts them back as they were.
REPLACE INTO Client_Login (id, Full_Name, Email, UserName, Password, ClientId, Status) VALUES
  (9001, 'Seed Admin', 'seed.admin@example.com', 'seedadmin', 'seed-old', 7, 1),
  (9002, 'Seed Inactive', 'seed.off@example.com', 'seedoff', 'seed-off', 7, 0),
  (9003, 'Seed User', 'seed.user@example.com', 'seeduser', 'seed-pw', 8, 1);
REPLACE INTO Client_MenuTabs (id, ClientId, Menu_Name) VALUES
  (9103, 7, 'Gallery'), (9101, 7, 'Home'), (9102, 8, 'Other client');
REPLACE INTO Client_Info (id, InstituteName) VALUES (9001, 'Seed Institute');
REPLACE INTO Gallery_Categories (id, client_id, category_name, ParentCategryID) VALUES (9201, 9200, 'Seed Folder', 0);
REPLACE INTO Client_ImageGallery (id, Uploaded_By, ClientID, ImageName, ImagePath, GalleryID) VALUES
  (9201, 9200, 9200, 'seed-in-folder.png', 'Uploads/Gallery/9200', 9201),
  (9202, 9200, 9200, 'seed-loose.png', 'Uploads/Gallery/9200', 0);
