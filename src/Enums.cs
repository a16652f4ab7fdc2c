namespace Earthling_Defenders
{
    // Which screen or mode the game is in
    public enum GameStage
    {
        title,
        story,
        endless
    }

    // The kinds of enemy ship in a wave
    public enum EnemyTypes
    {
        standard,
        bombing,
        drone1,
        drone2,
        shielding
    }

    // The player's five weapons
    public enum ShotType
    {
        regular,
        rapidfire,
        penetrating,
        explosion,
        heal
    }

    // The effects a ParticleEngine can make
    public enum TypeofEffect
    {
        electricity,
        standardExplosion,
        hit,
        enemyExplosionAttack,
        playerHit,
        deathExplosion,
        deathExplosionFinal,
        explosionAttack,
        shieldHit,
        enemyShieldHit
    }

    // Who fired a shot
    public enum WhoseShooting
    {
        player,
        standard,
        drones1,
        drones2,
        shield
    }
}
