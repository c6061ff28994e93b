namespace Model.CustomerSection
{
    public class Customer { }

    public class CustomerMoneyTransaction { }

    public class CustomerBankCheck : BaseEntity { }
}
