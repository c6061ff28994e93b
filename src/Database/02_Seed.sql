-- The system lookups that belong to no client.
INSERT INTO "Country" ("Id", "Name") VALUES (1, 'Iran'), (2, 'Turkey')
    ON CONFLICT ("Id") DO NOTHING;
INSERT INTO "State" ("Id", "Name", "CountryId") VALUES (1, 'Tehran', 1), (2, 'Isfahan', 1), (3, 'Istanbul', 2)
    ON CONFLICT ("Id") DO NOTHING;
INSERT INTO "Town" ("Id", "Name", "StateId") VALUES (1, 'Tehran', 1), (2, 'Shemiranat', 1), (3, 'Isfahan', 2), (4, 'Istanbul', 3)
    ON CONFLICT ("Id") DO NOTHING;
INSERT INTO "Township" ("Id", "Name", "TownId") VALUES (1, 'Central', 1), (2, 'Rudbar-e Qasran', 2), (3, 'Central', 3)
    ON CONFLICT ("Id") DO NOTHING;
INSERT INTO "HeardAboutUs" ("Id", "Name") VALUES (1, 'Friends'), (2, 'Internet'), (3, 'Exhibition')
    ON CONFLICT ("Id") DO NOTHING;
INSERT INTO "MovingFurnitureStatus" ("Id", "Name") VALUES (1, 'Registered'), (2, 'Scheduled'), (3, 'Done'), (4, 'Cancelled')
    ON CONFLICT ("Id") DO NOTHING;
