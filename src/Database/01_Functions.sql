-- The ids of a category's descendants, for the Edit of the category trees.
CREATE OR REPLACE FUNCTION "FN_ProductCategoryChild"(p_id integer) RETURNS TABLE("Id" integer) AS $$
    WITH RECURSIVE c AS (
        SELECT t."Id" FROM "ProductCategory" t WHERE t."ParentId" = p_id
        UNION SELECT t."Id" FROM "ProductCategory" t JOIN c ON t."ParentId" = c."Id")
    SELECT c."Id" FROM c
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION "FN_GetExpenseCategoryChild"(p_id integer) RETURNS TABLE("Id" integer) AS $$
    WITH RECURSIVE c AS (
        SELECT t."Id" FROM "ExpenseCategory" t WHERE t."ParentId" = p_id
        UNION SELECT t."Id" FROM "ExpenseCategory" t JOIN c ON t."ParentId" = c."Id")
    SELECT c."Id" FROM c
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION "FN_GetClientMoneyTransactionCategoryChild"(p_id integer) RETURNS TABLE("Id" integer) AS $$
    WITH RECURSIVE c AS (
        SELECT t."Id" FROM "ClientMoneyTransactionCategory" t WHERE t."ParentId" = p_id
        UNION SELECT t."Id" FROM "ClientMoneyTransactionCategory" t JOIN c ON t."ParentId" = c."Id")
    SELECT c."Id" FROM c
$$ LANGUAGE sql STABLE;
